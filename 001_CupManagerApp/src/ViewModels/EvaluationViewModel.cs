/*
 * Builds the evaluation screen for the current cup from the server. LoadData fetches the cup's
 * competitions and keeps only the finished ones. For each of them it fetches the evaluation and
 * turns it into rows: one row per participant, or one row per team when it is a team competition.
 * While doing this it adds points to a day ranking shared across all competitions and keyed by
 * member ID. At the end it sorts that ranking and assigns places, letting tied scores share a
 * place.
 */
using Avalonia.Threading;
using CommunityToolkit.Mvvm.Input;
using CupObjects;
using System;
using System.Linq;

namespace CupManagerApp.ViewModels
{
    public class EvaluationViewModel : ViewModelBase
    {
        /// <summary>
        /// Pairs one competition with the table rows shown for it. The row collection is created
        /// once in the constructor and exposed read-only.
        /// </summary>
        public class CompetitionEvaluationItem
        {
            public Competition Competition { get; set; }
            private ObservableCollectionEx<EvaluationTableRow> _evaluationRows;
            public ObservableCollectionEx<EvaluationTableRow> EvaluationRows
            {
                get
                {
                    return _evaluationRows;
                }
            }
            public CompetitionEvaluationItem() 
            {
                _evaluationRows = new ObservableCollectionEx<EvaluationTableRow>();
            }

        }
        /// <summary>
        /// One display row. It is used both for a competition table and for a day-ranking entry.
        /// Team rows put start numbers into the Members text and leave StartNumber null and
        /// FaultCount 0.
        /// </summary>
        public class EvaluationTableRow
        {
            public int Place { get; set; }
            public int? StartNumber { get; set; } = null ;
            public string Name { get; set; }
            public int MemberID { get; set; } = 0;
            public string Members { get; set; } = "";
            public string Club { get; set; } = "";
            public string Horse { get; set; } = "";
            public string DisplayResult { get; set; }
            public int FaultCount { get; set; } = 0;
            public int Points { get; set; } = 0;
        }
        /// <summary>
        /// One entry per finished competition whose evaluation could be loaded, in competition-name
        /// order.
        /// </summary>
        private ObservableCollectionEx<CompetitionEvaluationItem> competitionEvaluations;
        public ObservableCollectionEx<CompetitionEvaluationItem> CompetitionEvaluations
        {
            get
            {
                return competitionEvaluations;
            }
        }

        /// <summary>
        /// The setter raises the change notification under a string literal, so it must match the
        /// property name exactly.
        /// </summary>
        private CompetitionEvaluationItem _SelectedCompetition = null;
        public CompetitionEvaluationItem SelectedCompetition
        {
            get
            {
                return _SelectedCompetition;
            }
            set
            {  
                _SelectedCompetition = value; 
                OnPropertyChanged("SelectedCompetition"); 
            }
        }

        /// <summary>
        /// Members who placed below 7 in any loaded competition, with points summed over all
        /// competitions. Name, StartNumber and Club come from the member's first such entry.
        /// </summary>
        private ObservableCollectionEx<EvaluationTableRow> _dayRanking;
        public ObservableCollectionEx<EvaluationTableRow> DayRanking
        {
            get
            {
                return _dayRanking;
            }
        }
        public EvaluationViewModel() 
        {
            competitionEvaluations= new ObservableCollectionEx<CompetitionEvaluationItem>();
            _dayRanking = new ObservableCollectionEx<EvaluationTableRow>();
        }
        /// <summary>
        /// The ranking and both collections are emptied on every call, so reloading never adds to
        /// old results. LargeUpdate stays set from just after each Clear until the very end,
        /// including the path where the competition list fails to load.
        /// </summary>
        public async void LoadData()
        {
            MainModel.ShowLoading= true;
            SelectedCompetition = null;
            DayRanking.Clear();
            DayRanking.LargeUpdate = true;
            CompetitionEvaluations.Clear();
            CompetitionEvaluations.LargeUpdate = true;
            var lstCompetitions = await Client.GetCompetitions(MainModel.CurrentCup.ID);
            if (lstCompetitions != null)
            {
                // Competitions are ordered by name before processing, which fixes the order of
                // CompetitionEvaluations.
                lstCompetitions.Sort((a, b) => a.Name.CompareTo(b.Name));
                foreach (var comp in lstCompetitions)
                {
                    if (comp.IsFinished)
                    {
                        var item = new CompetitionEvaluationItem();
                        item.Competition = comp;
                        // If this call returns null, the competition is skipped entirely: it gets
                        // no table and adds nothing to the day ranking.
                        var lstEval = await Client.GetCompetitionEvaluation(comp.ID);
                        if (lstEval != null)
                        {
                            // Team grouping relies on entries of the same team being adjacent in
                            // lstEval. If a team's entries were split by another team, that team
                            // would produce two rows.
                            if (comp.TeamCompetition)
                            {
                                EvaluationTableRow row = null;
                                int? TeamID = null;
                                foreach (var e in lstEval)
                                {
                                    e.Competition = comp;

                                    // A new TeamID closes the current team row. The first entry of
                                    // the next team then starts a fresh row below.
                                    if (TeamID != null && e.TeamID.Value != TeamID.Value)
                                    {
                                        if (row != null)
                                            item.EvaluationRows.Add(row);
                                        row = null;
                                    }
                                    // Place, team name and DisplayResult are taken from the first
                                    // entry of each team group only.
                                    if (row == null)
                                    {
                                        TeamID = e.TeamID;
                                        row = new EvaluationTableRow();
                                        row.Place = e.Place;
                                        row.Name = e.TeamName;
                                        row.DisplayResult = e.DisplayResult;
                                    }
                                    // Members, horses and clubs are stacked as CRLF-separated
                                    // lines within one cell. For example, start number 12 produces
                                    // a member line of "12 " followed by the full name. Without a
                                    // start number, only the name is shown.
                                    row.Members += (row.Members != "" ? "\r\n" : "") + (e.StartNumber != null ? e.StartNumber.Value.ToString() + " " : "") + e.FullName;                                    
                                    row.Horse += (row.Horse != "" ? "\r\n" : "") + e.Horse;
                                    row.Club += (row.Club != "" ? "\r\n" : "") + e.Club;

                                    // Each team member earns day points from their own entry's
                                    // Place. The formula 11 - Place gives 10 points for place 1
                                    // down to 5 for place 6.
                                    if(e.Place < 7)
                                    {
                                        // Looks up the member by MemberID in the ranking built so
                                        // far. A member who placed in several competitions
                                        // therefore gets one entry with summed points.
                                        var mem = DayRanking.Where(a => a.MemberID == e.MemberID).FirstOrDefault();
                                        if (mem == null)
                                        {
                                            mem = new EvaluationTableRow();
                                            mem.MemberID = e.MemberID;
                                            mem.Name = e.FullName;
                                            mem.StartNumber = e.StartNumber;
                                            mem.Club = e.Club;
                                            DayRanking.Add(mem);
                                        }
                                        mem.Points += 11 - e.Place;
                                    }
                                }
                                // The last team has no following TeamID change to close it, so it
                                // is added after the loop.
                                if (row != null)
                                    item.EvaluationRows.Add(row);
                            }
                            else
                            {
                                foreach (var e in lstEval)
                                {
                                    var row = new EvaluationTableRow();
                                    e.Competition = comp;
                                    row.Place = e.Place;
                                    row.StartNumber = e.StartNumber;
                                    row.Name = e.FullName;
                                    row.Club = e.Club;
                                    row.Horse = e.Horse;
                                    row.DisplayResult = e.DisplayResult;
                                    row.FaultCount = e.Faults;
                                    item.EvaluationRows.Add(row);

                                    if (e.Place < 7)
                                    {
                                        var mem = DayRanking.Where(a => a.MemberID == e.MemberID).FirstOrDefault();
                                        if (mem == null)
                                        {
                                            mem = new EvaluationTableRow();
                                            mem.MemberID = e.MemberID;
                                            mem.Name = e.FullName;
                                            mem.StartNumber = e.StartNumber;
                                            mem.Club = e.Club;
                                            DayRanking.Add(mem);
                                        }
                                        mem.Points += 11-e.Place;
                                    }
                                }
                            }
                            CompetitionEvaluations.Add(item);
                        }
                    }
                }
            }
            else
            {
                // The message shows the failure and appends Client.LastError on a new line only
                // when it is not blank. The ranking steps below still run, on an empty list.
                await ShowMessageBoxError("Prüfungsliste", "Die Prüfungsliste konnte nicht geladen werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
            }

            // The comparer is reversed (b against a), so the highest points come first.
            DayRanking.Sort((a, b) => { return b.Points.CompareTo(a.Points); });
            // Assigns places with tied scores sharing a place and the next place skipped. For
            // points 20, 20, 15: index 0 gets 1 and sameCount becomes 2; index 1 gets 1 and
            // actPlace becomes 1+2=3; index 2 gets 3.
            int actPlace = 1;
            int sameCount = 1;
            for (int i = 0; i < DayRanking.Count; i++)
            {
                DayRanking[i].Place = actPlace;
                // The last element has no neighbour to compare with, so it always takes the else
                // branch. This only increments the counter, which is no longer used.
                if (i < DayRanking.Count - 1 && DayRanking[i].Points != DayRanking[i + 1].Points)
                {
                    actPlace = actPlace + sameCount;
                    sameCount = 1;
                }
                else
                {
                    sameCount++;
                }
            }
            DayRanking.LargeUpdate = false;
            CompetitionEvaluations.LargeUpdate = false;
            MainModel.ShowLoading = false;
        }
    }
}
