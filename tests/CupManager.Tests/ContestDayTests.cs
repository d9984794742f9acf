/*
 * These tests drive the cup program's contest day through its view models against a shared server
 * fixture, covering registration, judging, the info window and the evaluation. Each test calls Day
 * to create fresh members and a competition in cup 2 and to get a model opened at the cup's menu.
 * OpenContest then walks the menu to the judging view, and Go moves between entrants. Tests act
 * through commands and properties, wait with TestApp.Until for loading to end, and compare what
 * the models hold with what the client reads back from the server. Every run adds new data to the
 * same cup, so assertions filter by the IDs created in that test instead of counting whole lists.
 */
using System.Windows.Input;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.VisualTree;
using CupClient;
using CupManagerApp.ViewModels;
using CupManagerApp.Views;
using CupObjects;
using Xunit;

namespace CupManager.Tests
{
    /// <summary>
    /// xUnit does not run test classes in the same collection in parallel, and all of them share
    /// one StandInServer fixture instance.
    /// </summary>
    [Collection(nameof(StandInServer))]
    public class ContestDayTests
    {
        /// <summary>
        /// This is the collection fixture, shared with the other test classes of the collection.
        /// Anything it stores persists across tests.
        /// </summary>
        private readonly StandInServer _server;

        /// <summary>
        /// xUnit creates a new instance for each test and passes in the shared fixture.
        /// </summary>
        public ContestDayTests(StandInServer server)
        {
            _server = server;
        }

        // New cup members (start numbers 500, 501, ...) in a new competition; the program at the cup's menu.
        private async Task<(Client, Member[], Competition, MainViewModel)> Day(CompetitionTypes type, bool ready, params string[] firstNames)
        {
            // This client writes test data and reads it back directly, separate from the client
            // the model under test uses.
            var client = await _server.Login();
            // The first six hex digits of a new GUID become the surname and the club suffix. They
            // keep this call's members apart from those earlier tests left in cup 2.
            var tag = Guid.NewGuid().ToString("N")[..6];
            var m = new List<Member>();
            foreach (var first in firstNames)
            {
                m.Add(await client.CreateMember(new Member { FirstName = first, Name = tag, Club = "RV " + tag, Birth = new DateTime(2012, 3, 4) }));
                // m.Count is read after the Add, so the first member gets 499 + 1 = 500 and the
                // second 501. The cup member repeats the member's names and club.
                await client.AddCupMember(new CupMember { CupID = 2, MemberID = m[^1].ID, StartNumber = 499 + m.Count, ReadyToStart = ready, FirstName = first, Name = tag, Club = "RV " + tag });
            }
            // The competition is created before the program opens the cup, so the program's first
            // load already includes it.
            var comp = await Comp(client, type, m);
            var model = await TestApp.OpenCup(_server);
            return (client, m.ToArray(), comp, model);
        }

        // One step of at most 10 points; the members ride "Pferd <first name>".
        private static Task<Competition> Comp(Client client, CompetitionTypes type, IEnumerable<Member> members) => client.CreateCompetition(new Competition
        {
            CupID = 2, AgeClassID = 3, Name = "Prüfung " + members.First().Name, CompetitionTypeEnum = type,
            Groups = new() { new CompetitionGroup { Name = "Wertung", Steps = new() { new CompetitionStep { Name = "Note", StepTypeEnum = StepTypes.Points, MaxPoints = 10 } } } },
            Members = new(members.Select(m => new CompetitionMember { MemberID = m.ID, Accepted = true, HorseName = "Pferd " + m.FirstName }))
        });

        // Menu → SelectContestView → ContestView with the competition's entrants.
        private static async Task<ContestViewModel> OpenContest(MainViewModel model, Competition comp)
        {
            // The select model is taken before the command runs, so the waits below can read its
            // list.
            var select = model.SelectContestModel;
            model.MainMenuModel.OpenContestCommand.Execute(null);
            // The list fills asynchronously. The test waits for loading to end and for this
            // competition to appear before selecting it.
            await TestApp.Until(() => !model.ShowLoading && select.FilteredList.Any(c => c.ID == comp.ID));
            Assert.NotNull(TestApp.Shown<SelectContestView>());
            // Single also checks that the competition appears exactly once in the filtered list.
            select.SelectedItem = select.FilteredList.Single(c => c.ID == comp.ID);
            select.SelectCommand.Execute(null);
            // The test waits until every entrant of the competition is listed, so later navigation
            // sees all of them.
            await TestApp.Until(() => !model.ShowLoading && model.ContestModel.FilteredMembers.Count == comp.Members.Count);
            Assert.NotNull(TestApp.Shown<ContestView>());
            return model.ContestModel;
        }

        /// <summary>
        /// Runs a navigation command, then waits until the shown result belongs to the given member
        /// and loading has ended. Only after that may callers edit Result. The null check covers
        /// the time before any entrant is selected.
        /// </summary>
        private static async Task Go(MainViewModel model, ICommand command, Member to)
        {
            command.Execute(null);
            await TestApp.Until(() => model.ContestModel.Result?.MemberID == to.ID && !model.ShowLoading);
        }

        /// <summary>
        /// Moving to another entrant saves the edited one, and Refresh saves too. Both are checked
        /// against the server.
        /// </summary>
        [AvaloniaFact]
        public async Task Registration_MovingOffAnEditedEntrantSavesReadyFeeAndHeight()
        {
            // The members are created not ready to start, so the registration list, which shows
            // those not yet registered, includes them.
            var (client, m, comp, model) = await Day(CompetitionTypes.Height, false, "Anna", "Bert");
            var reg = model.ContestRegistrationModel;
            model.MainMenuModel.OpenContestRegistrationCommand.Execute(null);
            // Only this test's two members are counted, because cup 2 also holds members from
            // other tests.
            await TestApp.Until(() => !model.ShowLoading && reg.FilteredMemebers.Count(x => m.Any(y => y.ID == x.MemberID)) == 2);
            Assert.NotNull(TestApp.Shown<ContestRegistrationView>());

            // The competition is of type Height, so selecting an entrant of it should ask for a
            // height.
            reg.SelectedMember = reg.FilteredMemebers.Single(x => x.MemberID == m[0].ID);
            await TestApp.Until(() => reg.NeedHeightValue);
            Assert.Contains(" - " + comp.Name + "; Pferd: Pferd Anna", reg.InfoText);
            (reg.SelectedMember.ReadyToStart, reg.SelectedMember.EntryFeePayed, reg.SelectedMember.Height) = (true, true, 142);
            // Bert also rides in a competition added after the list was loaded
            await Comp(client, CompetitionTypes.Points, m.Skip(1));
            // Changing the selection is what triggers the save of the first member's edits.
            reg.SelectedMember = reg.FilteredMemebers.Single(x => x.MemberID == m[1].ID);
            // saved, and hidden from the list of those not yet registered
            await TestApp.Until(() => !model.ShowLoading && !reg.FilteredMemebers.Any(x => x.MemberID == m[0].ID));
            // The client reads the cup again, so the values are checked on the server and not only
            // in the model.
            var saved = (await client.GetCup(2)).Members.Single(x => x.MemberID == m[0].ID);
            // The cast makes the expected tuple's type match the nullable Height.
            Assert.Equal((true, true, (double?)142), (saved.ReadyToStart, saved.EntryFeePayed, saved.Height));
            // After the reload the selection still points at the second member.
            Assert.Equal(m[1].ID, reg.SelectedMember.MemberID);
            await TestApp.Until(() => reg.InfoText.Contains("Pferd Bert"));
            Assert.True(reg.NeedHeightValue);

            // Refresh with an edited entrant saves it and loads the list anew
            reg.SelectedMember.EntryFeePayed = true;
            // Refresh is run with an unsaved change to the selected member's fee.
            reg.RefreshCommand.Execute(null);
            // The unfiltered Members list is checked, because the filtered view may hide the
            // member.
            await TestApp.Until(() => !model.ShowLoading && reg.Members.Any(x => x.MemberID == m[1].ID && x.EntryFeePayed));
            Assert.True((await client.GetCup(2)).Members.Single(x => x.MemberID == m[1].ID).EntryFeePayed);
        }

        /// <summary>
        /// Runs two competitions through the judging view and checks that both evaluations rank the
        /// disqualified entrant last, even with the highest points.
        /// </summary>
        [AvaloniaFact]
        public async Task Judging_ResultsOfThreeEntrantsComeBackRankedInTheEvaluation_DisqualifiedLast()
        {
            // The members are ready to start, so they can be judged at once.
            var (client, m, comp, model) = await Day(CompetitionTypes.Points, true, "Anna", "Bert", "Cora");
            // The first competition is finished with the disqualified entrant on screen, the second
            // after closing and opening it again, with no entrant selected.
            var comps = new[] { comp, await Comp(client, CompetitionTypes.Points, m) };
            // A third one stays open, so finishing these two never offers to close the cup.
            await Comp(client, CompetitionTypes.Points, m);
            // Both competitions go through the same steps. Only the second is closed and reopened
            // before finishing.
            foreach (var c in comps)
            {
                var contest = await OpenContest(model, c);
                // Zip pairs the members with 6, 9 and 7.5 points in that order, so the second
                // member holds the highest score.
                foreach (var (member, points) in m.Zip(new[] { 6, 9, 7.5 }))
                {
                    await Go(model, contest.NextMemberCommand, member);
                    contest.Result.GroupResults[0].StepResults[0].Points = points;
                }
                // Back on the second member, who scored 9, the disqualify command applies to that
                // entrant.
                await Go(model, contest.PreviousMemberCommand, m[1]);
                contest.DisqualifyCommand.Execute(null);
                if (c != comp)
                {
                    // After the view is closed and the competition reopened, the test expects that
                    // no entrant is selected.
                    contest.CloseViewCommand.Execute(null);
                    await OpenContest(model, c);
                    Assert.Null(contest.Result);
                }

                // The finish command asks for confirmation, and the answer "Ja" goes to the dialog
                // whose text contains "abschließen".
                contest.FinishCommand.Execute(null);
                await TestApp.Answer(model, "abschließen", "Ja");
                // After finishing, the program returns to competition selection, and the server
                // marks the competition finished.
                await TestApp.Until(() => model.CurrentView == CupViews.SelectContest);
                Assert.True((await client.GetCompetition(c.ID)).IsFinished);
            }

            model.MainMenuModel.OpenEvaluationCommand.Execute(null);
            var eval = model.EvaluationModel;
            // Evaluations load asynchronously, so the test waits until both of this test's
            // competitions are present.
            await TestApp.Until(() => !model.ShowLoading && comps.All(x => eval.CompetitionEvaluations.Any(c => c.Competition.ID == x.ID)));
            Assert.NotNull(TestApp.Shown<EvaluationView>());
            (int, int?, string, string, string, string) Row(int place, int i, string result) => (place, 500 + i, m[i].FullName, m[i].Club, "Pferd " + m[i].FirstName, result);
            foreach (var x in comps)
            {
                // Expected order: the third member at 7.5 first, the first member at 6.0 second,
                // and the disqualified second member last despite 9 points. ToString uses the
                // current culture, as the display does.
                Assert.Equal(new[] { Row(1, 2, 7.5.ToString("0.0")), Row(2, 0, 6.0.ToString("0.0")), Row(3, 1, "Disqualifiziert") },
                    eval.CompetitionEvaluations.Single(c => c.Competition.ID == x.ID).EvaluationRows.Select(r => (r.Place, r.StartNumber, r.Name, r.Club, r.Horse, r.DisplayResult)));
            }
        }

        /// <summary>
        /// The info window shows the current and the next entrant, updates when moving on, and is
        /// hidden after logout.
        /// </summary>
        [AvaloniaFact]
        public async Task InfoWindow_ShowsTheCurrentAndNextEntrant_FollowsNext_ClosesAtLogout()
        {
            var (_, m, comp, model) = await Day(CompetitionTypes.Points, true, "Anna", "Bert", "Cora");
            var contest = await OpenContest(model, comp);
            // The opened window is captured through the class handler below.
            ContestInfoWnd wnd = null;
            // The handler is removed when the using block ends, so only the window opened by this
            // command is captured.
            using (Window.WindowOpenedEvent.AddClassHandler<ContestInfoWnd>((w, e) => wnd = w))
            {
                model.ShowInfoWindowCommand.Execute(null);
            }
            // Shown joins the content of every visible label in the window, in logical-tree order,
            // with "|" between them.
            string Shown() => string.Join("|", wnd.GetLogicalDescendants().OfType<Label>().Where(l => l.IsEffectivelyVisible).Select(l => l.Content));
            // Turns(i) is the expected text while member i is up and member i + 1 follows, with
            // start numbers 500 + i and 501 + i.
            string Turns(int i) => $"{comp.Name}|Jetzt an der Reihe:|{500 + i}|{m[i].FullName}|Pferd {m[i].FirstName}|Als nächstes an der Reihe:|{501 + i}|{m[i + 1].FullName}|Pferd {m[i + 1].FirstName}";

            // The first next-command lands on the first entrant, and the window shows the second
            // as next.
            await Go(model, contest.NextMemberCommand, m[0]);
            Assert.Equal(Turns(0), Shown());
            await Go(model, contest.NextMemberCommand, m[1]);
            Assert.Equal(Turns(1), Shown());

            // After logout and the return to the login view, the test expects the info window to
            // be no longer visible.
            model.LogoutCommand.Execute(null);
            await TestApp.Until(() => model.CurrentView == CupViews.Login);
            Assert.False(wnd.IsVisible);
        }

        /// <summary>
        /// Results are written directly through the client, and the day ranking is checked for the
        /// resulting totals and order.
        /// </summary>
        [AvaloniaFact]
        public async Task Evaluation_DayRankingAddsThePlacesOfAllFinishedCompetitions()
        {
            var (client, m, first, model) = await Day(CompetitionTypes.Points, true, "Ida", "Jan");
            // In the first competition the first member leads (9 over 8). In the second the other
            // member leads (7 over 5). Each member is therefore once first and once second.
            foreach (var (comp, points) in new[] { (first, new[] { 9.0, 8 }), (await Comp(client, CompetitionTypes.Points, m), new[] { 5.0, 7 }) })
            {
                var g = comp.Groups[0];
                // Results are created through the client, bypassing the judging view. Index i
                // picks each member's points from the pair.
                await client.CreateCompetitionResult(m.Select((x, i) => new CompetitionResult { CompetitionID = comp.ID, MemberID = x.ID,
                    GroupResults = new() { new CompetitionGroupResult { CompetitionGroupID = g.ID, StepResults = new() { new CompetitionStepResult { CompetitionStepID = g.Steps[0].ID, Points = points[i] } } } } }).ToList());
                // The evaluation is created first, then the competition is read back and stored as
                // finished.
                await client.CreateCompetitionEvaluation(comp.ID);
                var done = await client.GetCompetition(comp.ID);
                done.IsFinished = true;
                await client.UpdateCompetition(done);
            }
            model.MainMenuModel.OpenEvaluationCommand.Execute(null);
            var day = model.EvaluationModel.DayRanking;
            // The ranking fills asynchronously. The test waits until both members of this test are
            // in it.
            await TestApp.Until(() => !model.ShowLoading && day.Count(r => m.Any(x => x.ID == r.MemberID)) == 2);
            var ours = day.Where(r => m.Any(x => x.ID == r.MemberID)).ToList();
            // Equal placings give equal totals, so both rows expect the same points and the same
            // place.
            Assert.Equal(new[] { 19, 19 }, ours.Select(r => r.Points));
            Assert.Equal(ours[0].Place, ours[1].Place);
            // The whole ranking, including other tests' members, has to be sorted by descending
            // points.
            Assert.Equal(day.Select(r => r.Points).OrderByDescending(p => p), day.Select(r => r.Points));
        }

        /// <summary>
        /// Types into the step's numeric input and checks that a value above MaxPoints 10 leaves
        /// the earlier value in place, both in the model and on the server.
        /// </summary>
        [AvaloniaFact]
        public async Task Judging_PointsTypedAboveTheStepMaximumAreRejected()
        {
            var (client, m, comp, model) = await Day(CompetitionTypes.Points, true, "Anna", "Bert");
            var contest = await OpenContest(model, comp);
            await Go(model, contest.NextMemberCommand, m[0]);
            NumericUpDown input = null;
            // The assignment inside the lambda keeps the first visible NumericUpDown of the step
            // view once it exists.
            await TestApp.Until(() => (input = TestApp.Shown<ContestStepView>()?.GetVisualDescendants().OfType<NumericUpDown>().FirstOrDefault(n => n.IsEffectivelyVisible)) != null);

            input.Text = "8";
            // 12 exceeds the step's MaxPoints of 10, so the test expects the 8 typed before it to
            // remain.
            input.Text = "12";
            Assert.Equal(8, contest.Result.GroupResults[0].StepResults[0].Points);
            // Moving on saves the result, and the server then holds exactly one result with 8.
            await Go(model, contest.NextMemberCommand, m[1]);
            Assert.Equal(8, (await client.GetCompetition(comp.ID)).Results.Single().GroupResults[0].StepResults[0].Points);
        }

        /// <summary>
        /// Clearing an edited stored result, and saving an edit to a result deleted elsewhere,
        /// which has to produce an error message.
        /// </summary>
        [AvaloniaFact]
        public async Task Judging_ClearingAnEditedStoredResult_SavingOneDeletedMeanwhileShowsAnError()
        {
            var (client, m, comp, model) = await Day(CompetitionTypes.Points, true, "Anna", "Bert");
            var contest = await OpenContest(model, comp);
            // Moving from entrant to entrant stores each one's points, so the first member has a
            // stored result when the test returns to it.
            await Go(model, contest.NextMemberCommand, m[0]);
            contest.Result.GroupResults[0].StepResults[0].Points = 6;
            await Go(model, contest.NextMemberCommand, m[1]);
            contest.Result.GroupResults[0].StepResults[0].Points = 7;
            await Go(model, contest.PreviousMemberCommand, m[0]);

            // An edited stored result is cleared: a fresh one follows, and nothing is sent for the deleted one.
            contest.Result.GroupResults[0].StepResults[0].Points = 8;
            contest.ClearResultCommand.Execute(null);
            // The reset is confirmed by answering "Ja" to the dialog containing "zurücksetzen".
            await TestApp.Answer(model, "zurücksetzen", "Ja");
            // A fresh result object replaces the cleared one. No dialog is left open and no points
            // are set.
            await TestApp.Until(() => contest.Result.IsNewObject && !model.ShowLoading);
            Assert.Null(model.ModalContent);
            Assert.Null(contest.Result.GroupResults[0].StepResults[0].Points);

            // Bert's result is deleted elsewhere; saving an edit of it is refused, and the program says so.
            await Go(model, contest.NextMemberCommand, m[1]);
            // The second member's stored result is deleted on the server while the view still
            // holds it.
            Assert.True(await client.DeleteCompetitionResult(contest.Result.ID));
            contest.Result.GroupResults[0].StepResults[0].Points = 9;
            // Moving back tries to save the edited, deleted result. The dialog with "konnten nicht
            // gespeichert werden" is then confirmed with OK.
            contest.PreviousMemberCommand.Execute(null);
            await TestApp.Answer(model, "konnten nicht gespeichert werden", "OK");
            // Both results are gone: the first was cleared, and the second was not recreated by
            // the refused save.
            Assert.Empty((await client.GetCompetition(comp.ID)).Results);
        }

        /// <summary>
        /// For HighestValue the view holds results for all entrants in Results at once, and
        /// changing the selection saves them.
        /// </summary>
        [AvaloniaFact]
        public async Task Judging_HighestValue_MovingOnSavesEachNewResultOnce_ARefusedOneShowsAnError()
        {
            var (client, m, comp, model) = await Day(CompetitionTypes.HighestValue, true, "Anna", "Bert");
            var contest = await OpenContest(model, comp);
            // The test waits until one result per entrant exists and loading has ended.
            await TestApp.Until(() => contest.Results.Count == 2 && !model.ShowLoading);
            contest.Results[0].GroupResults[0].StepResults[0].ValueReached = true;
            contest.SelectedMember = contest.FilteredMembers[1];
            // Once no result is still new, both have been created on the server, as the next line
            // checks.
            await TestApp.Until(() => !model.ShowLoading && contest.Results.All(r => !r.IsNewObject));
            Assert.Equal(2, (await client.GetCompetition(comp.ID)).Results.Count);

            // The second result is removed on the server so that its next save fails.
            Assert.True(await client.DeleteCompetitionResult(contest.Results[1].ID));
            contest.Results[0].GroupResults[0].StepResults[0].ValueReached = false;
            contest.Results[1].GroupResults[0].StepResults[0].ValueReached = true;
            // Changing the selection saves both edited results. The refused one leads to the error
            // dialog.
            contest.SelectedMember = contest.FilteredMembers[0];
            await TestApp.Answer(model, "konnten nicht gespeichert werden", "OK");
            // The first result's change still reached the server, although saving the second
            // failed.
            Assert.False((await client.GetCompetition(comp.ID)).Results.Single().GroupResults[0].StepResults[0].ValueReached);
        }

        /// <summary>
        /// Selecting a competition deleted on the server shows a load error and leaves no
        /// competition open in the judging model.
        /// </summary>
        [AvaloniaFact]
        public async Task Judging_ACompetitionDeletedMeanwhileLeavesNoneOpen()
        {
            var (client, m, comp, model) = await Day(CompetitionTypes.Points, true, "Anna");
            var other = await Comp(client, CompetitionTypes.Points, m);
            var contest = await OpenContest(model, comp);
            // A competition is opened and closed first, so the judging model has held one before
            // the failing load.
            contest.CloseViewCommand.Execute(null);
            var select = model.SelectContestModel;
            model.MainMenuModel.OpenContestCommand.Execute(null);
            await TestApp.Until(() => !model.ShowLoading && select.FilteredList.Any(c => c.ID == other.ID));

            // The second competition is deleted on the server after the selection list has loaded
            // it.
            Assert.True(await client.DeleteCompetition(other.ID));
            select.SelectedItem = select.FilteredList.Single(c => c.ID == other.ID);
            select.SelectCommand.Execute(null);
            // The load fails, and the dialog with "konnten nicht geladen werden" is confirmed with
            // OK.
            await TestApp.Answer(model, "konnten nicht geladen werden", "OK");
            await TestApp.Until(() => !model.ShowLoading);
            // Neither the deleted competition nor the earlier one stays open, so finishing is not
            // possible.
            Assert.Null(contest.FormCompetition);
            Assert.False(contest.CanFinish);
        }
    }
}
