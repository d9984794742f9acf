/*
 * These tests check the CupObjects rules directly on objects, with no server and, in all but one
 * case, no UI. They cover change lists between two versions of an object, the birth bounds of age
 * classes, filtered and sorted collection views, the scoring of competition results and the
 * display text of evaluations. The one test marked AvaloniaFact installs the UI synchronization
 * context so that collection changes run as the program runs them.
 */
using CupObjects;
using Xunit;

namespace CupManager.Tests
{
    /// <summary>
    /// GetChanges compares with an older version, and GetFullChanges lists every property value.
    /// </summary>
    public class ChangeListTests
    {
        [Fact]
        public void GetChangesRecordsOnlyWhatDiffersAndGetFullChangesEverything()
        {
            // The copy is made with the copy constructor, then Name is changed and MaxAge is set
            // where the old one had none.
            var old = new AgeClass { ID = 4, Name = "U12", Description = "Kinder", StartAge = 10 };
            var now = new AgeClass(old) { Name = "U14", MaxAge = 13 };

            var changes = now.GetChanges(old).Items;
            // Only the two properties that differ appear, in the order Name, then MaxAge.
            Assert.Equal(new[] { "Name", "MaxAge" }, changes.Select(c => c.Name));
            Assert.Equal("U12", changes[0].OldValue);
            // An old value that was unset is recorded as ChangeItem.NULL.
            Assert.Equal(ChangeItem.NULL, changes[1].OldValue);

            // The full list also carries unchanged values such as ID and Description.
            var full = now.GetFullChanges().Items;
            Assert.Contains(full, c => c.Name == "ID" && c.Value == "4");
            Assert.Contains(full, c => c.Name == "Description" && c.Value == "Kinder");
        }

        [Fact]
        public void TypedFormsRecordEveryValueWithoutOldAndOnlyDifferencesWithOld()
        {
            var old = new Member { Name = "Huber", Gender = 1 };
            var now = new Member(old) { Name = "Maier" };
            Assert.Equal(new[] { "Name" }, now.GetChanges(old).Items.Select(c => c.Name));
            // GetFullChanges records Gender even though it did not change. Its value 1 appears as
            // the string "1".
            Assert.Contains(now.GetFullChanges().Items, c => c.Name == "Gender" && c.Value == "1");
        }
    }

    public class AgeClassTests
    {
        /// <summary>
        /// Checks the lowest and highest birth dates an age class allows, for exact ages and by
        /// year of birth.
        /// </summary>
        [Fact]
        public void BirthBoundsHoldOnALeapDayAndCoverTheWholeYearOfBirth()
        {
            var exact = new AgeClass { StartAge = 10, MaxAge = 12 };
            // With MaxAge 12 the expected minimum birth lies 13 years before the reference day.
            // The leap day has no match in that year, so the expectation is the 28th. The time of
            // day is dropped.
            Assert.Equal(new DateTime(2011, 2, 28), exact.GetMinBirth(new DateTime(2024, 2, 29, 9, 30, 0)));
            // The returned bound is expected to be of kind Local.
            Assert.Equal(DateTimeKind.Local, exact.GetMinBirth(new DateTime(2024, 2, 29)).Value.Kind);

            var byYear = new AgeClass { StartAge = 10, MaxAge = 12, ByYearOfBirth = true };
            // By year of birth, the minimum birth is the first of January of the reference year
            // minus MaxAge (12).
            Assert.Equal(new DateTime(2012, 1, 1), byYear.GetMinBirth(new DateTime(2024, 6, 15)));
            // The maximum birth must fall on or after the middle of the reference year minus
            // StartAge (10), and before the next year starts. The whole birth year therefore
            // counts.
            Assert.True(new DateTime(2014, 7, 1) <= byYear.GetMaxBirth(new DateTime(2024, 6, 15)));
            Assert.True(new DateTime(2015, 1, 1) > byYear.GetMaxBirth(new DateTime(2024, 6, 15)));
        }
    }

    /// <summary>
    /// FilterObservableCollection views a source list through a filter and an optional comparison,
    /// and follows the source's changes.
    /// </summary>
    public class FilterObservableCollectionTests
    {
        [Fact]
        public async Task FiltersAndSortsTheSourceAndFollowsItsChanges()
        {
            var source = new ObservableCollectionEx<string> { "Berg", "Anna", "Bach" };
            // Only entries starting with "B" pass the filter. string.Compare sorts them.
            var view = new FilterObservableCollection<string>(source, s => s.StartsWith("B"), string.Compare);
            await view.Refresh();
            Assert.Equal(new[] { "Bach", "Berg" }, view);

            source.Add("Baum");
            // The view picks up source changes asynchronously, so the loop waits up to 500 × 20 ms
            // for the third entry.
            for (int i = 0; i < 500 && view.Count < 3; i++) await Task.Delay(20);
            Assert.Equal(new[] { "Bach", "Baum", "Berg" }, view);
        }

        [Avalonia.Headless.XUnit.AvaloniaFact]
        public async Task ChangesArrivingDuringAPassEndWithTheWholeSource()
        {
            // The program changes its lists on the UI thread, as this test does.
            Avalonia.Threading.AvaloniaSynchronizationContext.InstallIfNeeded();
            var source = new ObservableCollectionEx<int>();
            var view = new FilterObservableCollection<int>(source, i => true);
            // Ten rounds each clear the source and refill it with 60 + round items while the view
            // may still be processing the previous changes.
            for (int round = 0; round < 10; round++)
            {
                source.Clear();
                for (int i = 0; i < 60 + round; i++) source.Add(i);
                // The count matching is not enough. The test then waits, runs the pending
                // dispatcher jobs, and requires the view to equal the source item for item.
                await TestApp.Until(() => view.Count == 60 + round);
                await Task.Delay(100);
                Avalonia.Threading.Dispatcher.UIThread.RunJobs();
                Assert.Equal(source, view);
            }
        }

        [Fact]
        public void LargeUpdateHoldsBackEventsAndRaisesOneResetAtTheEnd()
        {
            var list = new ObservableCollectionEx<int>();
            var events = new List<System.Collections.Specialized.NotifyCollectionChangedAction>();
            list.CollectionChanged += (s, e) => events.Add(e.Action);
            // While LargeUpdate is true, changes raise no events. Switching it off raises exactly
            // one Reset.
            list.LargeUpdate = true;
            list.Add(1);
            list.Add(2);
            Assert.Empty(events);
            list.LargeUpdate = false;
            Assert.Equal(new[] { System.Collections.Specialized.NotifyCollectionChangedAction.Reset }, events);
        }

        [Fact]
        public void SearchCompareNeedsEveryWordOfOneAlternative()
        {
            // "|" separates alternatives, so "berg" alone matching "Bergmann" is enough, whatever
            // the case.
            Assert.True(FilterObservableCollection<string>.SearchCompare("anna mü|berg", "Bergmann"));
            // Every word of the alternative must occur, in any order and case. For example, "mü"
            // matches within "Müller".
            Assert.True(FilterObservableCollection<string>.SearchCompare("anna mü", "Müller, Anna"));
            // "xy" occurs nowhere, so the only alternative fails.
            Assert.False(FilterObservableCollection<string>.SearchCompare("anna xy", "Müller, Anna"));
        }
    }

    /// <summary>
    /// Result scoring per competition and step type, computed from step results that are linked to
    /// their steps in memory.
    /// </summary>
    public class ResultRuleTests
    {
        /// <summary>
        /// Build returns a competition with one group of ID 1, and a result whose single group
        /// result points at that group.
        /// </summary>
        private static (Competition, CompetitionResult, CompetitionGroupResult) Build(CompetitionTypes type, params CompetitionStep[] steps)
        {
            var group = new CompetitionGroup { ID = 1 };
            foreach (var s in steps) group.Steps.Add(s);
            var comp = new Competition { CompetitionTypeEnum = type };
            comp.Groups.Add(group);
            var gr = new CompetitionGroupResult { CompetitionGroupID = 1 };
            var result = new CompetitionResult { Competition = comp };
            result.GroupResults.Add(gr);
            return (comp, result, gr);
        }

        /// <summary>
        /// The step result carries both the Step object and its ID, as the scoring code reads them
        /// from it.
        /// </summary>
        private static CompetitionStepResult StepResult(CompetitionStep step) => new CompetitionStepResult { Step = step, CompetitionStepID = step.ID };

        [Fact]
        public void PointsAddPointsSubtractFaultsAndMultiply()
        {
            var points = new CompetitionStep { ID = 1, StepTypeEnum = StepTypes.Points };
            var fault = new CompetitionStep { ID = 2, StepTypeEnum = StepTypes.PointFault, MaxPoints = 5 };
            var multiply = new CompetitionStep { ID = 3, StepTypeEnum = StepTypes.PointsByMultiply, MaxPoints = 2.5 };
            var off = new CompetitionStep { ID = 4, StepTypeEnum = StepTypes.Points, Disable = true };
            var (_, result, gr) = Build(CompetitionTypes.Points, points, fault, multiply, off);
            // With no step results there are no points and no result.
            Assert.Null(result.ResultPoints);
            Assert.False(result.HasResult);

            var s1 = StepResult(points); s1.Points = 8;
            var s2 = StepResult(fault); s2.Faults = 2;
            var s3 = StepResult(multiply); s3.Points = 3;
            var s4 = StepResult(off); s4.Points = 100;
            foreach (var s in new[] { s1, s2, s3, s4 }) gr.StepResults.Add(s);

            // 8 points, minus 2 faults × MaxPoints 5, plus 3 × MaxPoints 2.5 gives 5.5. The
            // disabled step's 100 points do not count.
            Assert.Equal(8 - 10 + 7.5, result.ResultPoints);
            Assert.True(result.HasResult);
            // A disqualified result reports no result even though points exist.
            result.Disqualify = true;
            Assert.False(result.HasResult);
        }

        [Fact]
        public void TimeAddsTimeAndFaultPenalties()
        {
            var time = new CompetitionStep { ID = 1, StepTypeEnum = StepTypes.Time };
            var fault = new CompetitionStep { ID = 2, StepTypeEnum = StepTypes.TimeFault, MaxPoints = 4 };
            var (_, result, gr) = Build(CompetitionTypes.Time, time, fault);
            var s1 = StepResult(time); s1.TimeInSec = 45.2;
            var s2 = StepResult(fault); s2.Faults = 2;
            gr.StepResults.Add(s1);
            gr.StepResults.Add(s2);
            // The expected time is 45.2 s plus 2 faults × 4 s each = 53.2. The comparison uses 6
            // decimal places to allow for floating-point error.
            Assert.Equal(53.2, result.ResultTimeInSec!.Value, 6);
            // A time competition yields a time and no points.
            Assert.Null(result.ResultPoints);
            Assert.True(result.HasResult);
        }

        [Fact]
        public void HighestStepValueStopsAtTheFirstStepNotReached()
        {
            var s10 = new CompetitionStep { ID = 1, StepTypeEnum = StepTypes.Value, MaxPoints = 10 };
            var s30 = new CompetitionStep { ID = 3, StepTypeEnum = StepTypes.Value, MaxPoints = 30 };
            var s20 = new CompetitionStep { ID = 2, StepTypeEnum = StepTypes.Value, MaxPoints = 20 };
            var (_, result, gr) = Build(CompetitionTypes.HighestValue, s30, s10, s20);
            var r10 = StepResult(s10); r10.ValueReached = true;
            var r20 = StepResult(s20); r20.ValueReached = false;
            var r30 = StepResult(s30); r30.ValueReached = true;
            gr.StepResults.Add(r10);
            gr.StepResults.Add(r20);
            gr.StepResults.Add(r30);
            // Counting upward from 10, the 20 step is not reached, so the result stops at 10 even
            // though 30 was reached.
            Assert.Equal(10, result.HighestStepValue);
            // Without a step result for 20, that step no longer stops the count, and the highest
            // reached becomes 30.
            gr.StepResults.Remove(r20);
            Assert.Equal(30, result.HighestStepValue);
        }

        [Fact]
        public void DisplayResultFollowsTheCompetitionType()
        {
            // The display format depends on the competition type: time gets two decimals and " s".
            var eval = new CompetitionEvaluation { Result = 25.234, Competition = new Competition { CompetitionTypeEnum = CompetitionTypes.Time } };
            Assert.Equal(25.234.ToString("0.00") + " s", eval.DisplayResult);
            eval.Competition.CompetitionTypeEnum = CompetitionTypes.HighestValueRelational;
            // HighestValueRelational shows one decimal and " %".
            Assert.Equal(25.234.ToString("0.0") + " %", eval.DisplayResult);
            // Disqualification replaces the number with "Disqualifiziert", whatever the type.
            eval.Disqualified = true;
            Assert.Equal("Disqualifiziert", eval.DisplayResult);
        }
    }
}
