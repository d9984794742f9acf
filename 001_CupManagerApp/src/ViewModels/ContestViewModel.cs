/*
 * Runs the screen where the results of one competition are entered. It fetches the chosen
 * competition from the server and lists its ready entrants or teams in sortable views. For the
 * current entrant it builds a result tree of result, group results and step results; in the
 * highest-value modes it builds one for every entrant at once. Change handlers on every node of
 * those trees record result IDs in changedResults, and SaveAction sends those results and merges
 * the server copies back into FormCompetition.Results. UpdateEvaluation then rebuilds the ranked
 * table. Selecting a competition, member or team starts a load, and each load first saves pending
 * edits.
 */
using Avalonia.Collections;
using Avalonia.Threading;
using Avalonia.Controls;
using CupManagerApp.Helpers;
using CupManagerApp.Views;
using CupObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;

namespace CupManagerApp.ViewModels
{
    /// <summary>
    /// The mode is chosen by the competition's flags. LoadResult picks its branch by
    /// CompetitionTypeEnum being HighestStepValue or HighestStepValueByHeight. LoadCompetition,
    /// SaveAction and the step commands test CompByHighestValue instead. TeamCompetition switches
    /// the member-based code paths to team-based ones.
    /// </summary>
    public class ContestViewModel : ViewModelBase
    {
        #region Properties		

        /// <summary>
        /// Every assignment, null included, starts LoadCompetition, which is async void. The setter
        /// can return before the server fetch completes, so FormCompetition may still be null or
        /// hold the previous competition right after the assignment.
        /// </summary>
        public Competition SelectedCompetition
        {
            get => _selectedCompetition;
            set
            {
                _selectedCompetition = value;
                OnPropertyChanged(nameof(SelectedCompetition));

                LoadCompetition();
            }
        }
        private Competition _selectedCompetition;

        /// <summary>
        /// The full competition fetched by ID in LoadCompetition, as opposed to
        /// SelectedCompetition, which is only the chosen list entry. All result building, saving,
        /// evaluation and step logic read this object. Setting it re-raises the navigation and
        /// finish flags because they test it for null.
        /// </summary>
        public Competition FormCompetition
        {
            get => _FormCompetition;
            set
            {
                _FormCompetition = value;
                OnPropertyChanged(nameof(FormCompetition));

                OnPropertyChanged(nameof(CanNextMember));
                OnPropertyChanged(nameof(CanPreviousMember));
                OnPropertyChanged(nameof(CanFinish));
            }
        }
        private Competition _FormCompetition;

        /// <summary>
        /// Each assignment starts LoadResult(false) without awaiting it, so the previous Result is
        /// saved if it changed and the tree for the new member is built. In individual mode a null
        /// selection leaves Result as it was. In the highest-value modes every assignment rebuilds
        /// the whole Results set instead.
        /// </summary>
        public CompetitionMember SelectedMember
        {
            get => _selectedMember;
            set
            {
                _selectedMember = value;
                OnPropertyChanged(nameof(SelectedMember));

                OnPropertyChanged(nameof(CanNextMember));
                OnPropertyChanged(nameof(CanPreviousMember));
                OnPropertyChanged(nameof(NextMember));

                _ = LoadResult(false);
            }
        }
        private CompetitionMember _selectedMember;

        /// <summary>
        /// Returns the entrant after the selected one in the current order of FilteredMembers. It
        /// is null when nothing is selected, when the selection is not in the view, or when it is
        /// last. Example: with three entrants and the second selected, idxM is 1 and the third is
        /// returned; with the third selected, idxM 2 is not below 2 and null comes back.
        /// </summary>
        public CompetitionMember NextMember
        {
            get
            {
                if (SelectedMember != null)
                {
                    int idxM = FilteredMembers.IndexOf(SelectedMember);
                    if (idxM >= 0 && idxM < FilteredMembers.Count - 1)
                    {
                        return FilteredMembers[idxM + 1];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Backing store for FilteredMembers. LoadCompetition fills it only with accepted entrants
        /// whose CupMember exists and is ReadyToStart, so it can hold fewer entries than
        /// FormCompetition.Members.
        /// </summary>
        public ObservableCollectionEx<CompetitionMember> Members
        {
            get => _members;
        }
        private ObservableCollectionEx<CompetitionMember> _members;

        /// <summary>
        /// Sorted view over Members whose filter keeps every item. Its comparer reads _MemberOrder
        /// on each comparison, so setting MemberOrder and calling Refresh reorders it.
        /// </summary>
        public FilterObservableCollection<CompetitionMember> FilteredMembers
        {
            get => _filteredMembers;
        }
        private FilterObservableCollection<CompetitionMember> _filteredMembers;

        /// <summary>
        /// Works like SelectedMember: every assignment starts LoadResult(false) without awaiting
        /// it. It also re-raises NextTeam and NextTeamMembers, which are derived from the position
        /// of this team in FilteredTeams.
        /// </summary>
        public CompetitionTeam SelectedTeam
        {
            get => _selectedTeam;
            set
            {
                _selectedTeam = value;
                OnPropertyChanged(nameof(SelectedTeam));

                OnPropertyChanged(nameof(CanNextMember));
                OnPropertyChanged(nameof(CanPreviousMember));
                OnPropertyChanged(nameof(NextTeam));
                OnPropertyChanged(nameof(NextTeamMembers));

                _ = LoadResult(false);
            }
        }
        private CompetitionTeam _selectedTeam;

        /// <summary>
        /// Uses the same position rule as NextMember, applied to FilteredTeams: the team after the
        /// selected one, or null at the end, with no selection, or when the selection is missing
        /// from the view.
        /// </summary>
        public CompetitionTeam NextTeam
        {
            get
            {
                if (SelectedTeam != null)
                {
                    int idxM = FilteredTeams.IndexOf(SelectedTeam);
                    if (idxM >= 0 && idxM < FilteredTeams.Count - 1)
                    {
                        return FilteredTeams[idxM + 1];
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Reads the members of NextTeam from the full FormCompetition.Members, not from the
        /// filtered Members, so it also lists entrants who are not accepted or not ready. It
        /// returns null without a next team or a loaded competition, and builds a new list on every
        /// read.
        /// </summary>
        public List<CompetitionMember> NextTeamMembers
        {
            get
            {
                if (NextTeam != null && FormCompetition != null)
                {
                    return FormCompetition.Members.Where(a => a.TeamID.HasValue && a.TeamID.Value == NextTeam.ID).ToList();
                }
                return null;
            }
        }

        /// <summary>
        /// Teams of the loaded competition that still have at least one ready entrant after
        /// LoadCompetition rebuilt their member lists; teams left empty are removed there.
        /// </summary>
        public ObservableCollectionEx<CompetitionTeam> Teams
        {
            get => _teams;
        }
        private ObservableCollectionEx<CompetitionTeam> _teams;

        /// <summary>
        /// Sorted view over Teams in TeamOrder. NextTeam, the team navigation and CanNextMember all
        /// work with positions in this view.
        /// </summary>
        public FilterObservableCollection<CompetitionTeam> FilteredTeams
        {
            get => _filteredTeams;
        }
        private FilterObservableCollection<CompetitionTeam> _filteredTeams;

        /// <summary>
        /// Members of SelectedTeam, taken unfiltered from FormCompetition.Members when a team
        /// result is loaded. It is cleared on every load and stays empty in individual and
        /// highest-value modes.
        /// </summary>
        public ObservableCollectionEx<CompetitionMember> TeamMembers
        {
            get => _TeamMembers;
        }
        private ObservableCollectionEx<CompetitionMember> _TeamMembers;

        /// <summary>
        /// Ranked table rebuilt by UpdateEvaluation after loads, saves and resets. It is always
        /// cleared and refilled as a whole.
        /// </summary>
        public ObservableCollectionEx<EvaluationTableRow> Evaluation
        {
            get
            {
                return _evaluation;
            }
        }
        private ObservableCollectionEx<EvaluationTableRow> _evaluation;

        /// <summary>
        /// The result tree being edited for the selected member or team outside the highest-value
        /// modes. It may be a new local object (IsNewObject) that FormCompetition.Results does not
        /// contain. The disqualify, qualify and reset commands act on it.
        /// </summary>
        public CompetitionResult Result
        {
            get => _result;
            set
            {
                _result = value;
                OnPropertyChanged(nameof(Result));
            }
        }
        private CompetitionResult _result;

        /// <summary>
        /// In the highest-value modes it holds every stored result of the competition plus a new
        /// local result for each ready entrant that had none. NextHighestStep, UpdateCurrentStep
        /// and the batch save read this list.
        /// </summary>
        public List<CompetitionResult> Results
        {
            get => _results;
        }
        private List<CompetitionResult> _results;

        /// <summary>
        /// In the highest-value modes, one row per ready entrant. UpdateCurrentStep pairs each row
        /// with its step result for CurrentStep and decides whether the row is visible.
        /// </summary>
        public ObservableCollectionEx<HighestValueContestMember> HighestValueContestMembers
        {
            get => _highestValueContestMembers;
        }
        private ObservableCollectionEx<HighestValueContestMember> _highestValueContestMembers;

        /// <summary>
        /// Sorted view over HighestValueContestMembers. It uses the same MemberOrder keys as
        /// FilteredMembers but reaches the entrant through the wrapped Member, so both views sort
        /// alike.
        /// </summary>
        public FilterObservableCollection<HighestValueContestMember> FilteredHighestValueContestMembers
        {
            get => _FilteredHighestValueContestMembers;
        }
        private FilterObservableCollection<HighestValueContestMember> _FilteredHighestValueContestMembers;

        /// <summary>
        /// Step of the first competition group that the highest-value screen is showing. It is set
        /// from NextHighestStep on load and moved by the step commands; UpdateCurrentStep must run
        /// afterwards so the rows follow.
        /// </summary>
        public CompetitionStep CurrentStep
        {
            get => _CurrentStep;
            set
            {
                _CurrentStep = value;
                OnPropertyChanged(nameof(CurrentStep));
            }
        }
        private CompetitionStep _CurrentStep;

        /// <summary>
        /// One line of the ranked table. Result is the value used for sorting and places. RawResult
        /// keeps the unscaled value, which differs from Result only in the height-relative mode.
        /// Tied rows share a Place.
        /// </summary>
        public class EvaluationTableRow
        {
            public int Place { get; set; }

            public int? StartNumber { get; set; }

            public string Name { get; set; }

            public string Horse { get; set; }

            public string DisplayResult { get; set; }

            public double Result { get; set; }

            /// <summary>
            /// Used as the tiebreak in the highest-value sorts and, in every mode, when deciding
            /// whether two neighbouring rows share a place.
            /// </summary>
            public int Faults { get; set; }

            public bool Disqualified { get; set; }

            public double? Height { get; set; }

            public double RawResult { get; set; }

        }

        /// <summary>
        /// Observable row for the highest-value screen. Its change notifications let the view
        /// follow when UpdateCurrentStep swaps Result or toggles Visible on an existing row.
        /// </summary>
        public class HighestValueContestMember : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
        {
            public CompetitionMember Member
            {
                get => _member;
                set
                {
                    _member = value;
                    OnPropertyChanged(nameof(Member));
                }
            }
            private CompetitionMember _member;

            public CompetitionStepResult Result
            {
                get => _result;
                set
                {
                    _result = value;
                    OnPropertyChanged(nameof(Result));
                }
            }
            private CompetitionStepResult _result;

            /// <summary>
            /// Starts true. UpdateCurrentStep sets it false for entrants who did not reach the
            /// previous step, so they drop out of later steps.
            /// </summary>
            public bool Visible
            {
                get => _Visible;
                set
                {
                    _Visible = value;
                    OnPropertyChanged(nameof(Visible));
                }
            }
            private bool _Visible = true;
        }

        /// <summary>
        /// Sort choices for entrants. The keys must match the case labels in the comparers built in
        /// the constructor, because an unknown key makes every comparison return 0.
        /// </summary>
        public ComboBoxDataItems MemberOrderList
        {
            get => _MemberOrderList;
        }
        private ComboBoxDataItems _MemberOrderList;

        /// <summary>
        /// The setter refreshes both entrant views, because their comparers read _MemberOrder on
        /// every comparison instead of keeping a copy.
        /// </summary>
        public ComboBoxDataItem MemberOrder
        {
            get => _MemberOrder;
            set
            {
                _MemberOrder = value;
                OnPropertyChanged(nameof(MemberOrder));

                FilteredMembers.Refresh();
                FilteredHighestValueContestMembers.Refresh();
            }
        }
        private ComboBoxDataItem _MemberOrder;

        /// <summary>
        /// Sort choices for teams, keyed like MemberOrderList but with ByName instead of the two
        /// name orders.
        /// </summary>
        public ComboBoxDataItems TeamOrderList
        {
            get => _TeamOrderList;
        }
        private ComboBoxDataItems _TeamOrderList;

        /// <summary>
        /// The setter refreshes FilteredTeams for the same reason MemberOrder refreshes the entrant
        /// views: the team comparer reads _TeamOrder on every comparison.
        /// </summary>
        public ComboBoxDataItem TeamOrder
        {
            get => _TeamOrder;
            set
            {
                _TeamOrder = value;
                OnPropertyChanged(nameof(TeamOrder));

                FilteredTeams.Refresh();
            }
        }
        private ComboBoxDataItem _TeamOrder;

        /// <summary>
        /// Only triggers redraws of the countdown. The elapsed time itself comes from timerStart
        /// and the clock.
        /// </summary>
        private DispatcherTimer countDownTimer;
        private bool timerRunning = false;

        /// <summary>
        /// Setting true starts the countdown from the full limit by resetting timerStart to now.
        /// Setting false stops it, after which CountDownTime shows the full limit again rather than
        /// the time that was left.
        /// </summary>
        public bool TimerRunning
        {
            get
            {
                return timerRunning;
            }
            set
            {
                timerRunning = value;
                if (value)
                {
                    timerStart = DateTime.UtcNow;
                }
                OnPropertyChanged(nameof(TimerRunning));
                OnPropertyChanged(nameof(CountDownTime));
            }
        }
        /// <summary>
        /// Remaining time of the competition's limit, computed from the clock on every read.
        /// Example: a 60 s limit with 15 s since timerStart gives 45 s; once 60 s or more have
        /// passed it returns zero. Without a competition or a time limit it is zero, and while
        /// stopped it shows the full limit.
        /// </summary>
        public TimeSpan CountDownTime
        {
            get
            {
                if (FormCompetition != null && FormCompetition.HasTimeLimit)
                {
                    if (timerRunning)
                    {
                        var ts = DateTime.UtcNow - timerStart;
                        if (ts < FormCompetition.TimeLimitTS.Value)
                        {
                            return FormCompetition.TimeLimitTS.Value - ts;
                        }
                    }
                    else
                    {
                        return FormCompetition.TimeLimitTS.Value;
                    }
                }
                return TimeSpan.Zero;
            }
        }
        /// <summary>
        /// Only raises a change notification; the view then rereads CountDownTime, which computes
        /// the current value. While the countdown is stopped nothing is raised.
        /// </summary>
        private void CountDownTimer_Tick(object sender, EventArgs e)
        {
            if (timerRunning)
            {
                OnPropertyChanged(nameof(CountDownTime));
            }
        }
        /// <summary>
        /// This command, like the others below, is built as a new RelayCommand on each read and has
        /// no can-execute check, so each action tests its own condition.
        /// </summary>
        public ICommand StartCountDownCommand => new RelayCommand(StartCountDown);

        /// <summary>
        /// Toggles the countdown: pressing while it runs stops it, and the next press starts again
        /// from the full limit because TimerRunning resets timerStart.
        /// </summary>
        public void StartCountDown()
        {
            if (TimerRunning)
            {
                TimerRunning = false;
                return;
            }
            TimerRunning = true;
        }

        #endregion

        #region Constructor + Destructor

        /// <summary>
        /// Builds the collections and sorted views before any order is chosen. The comparers treat
        /// a null order as ByStartNumber, and the initial orders are then assigned to the backing
        /// fields so the setters' Refresh calls do not run during construction.
        /// </summary>
        public ContestViewModel()
        {
            // A 10 ms interval at normal priority on the Avalonia dispatcher, so
            // CountDownTimer_Tick runs on the UI thread.
            countDownTimer = new DispatcherTimer(TimeSpan.FromMilliseconds(10), DispatcherPriority.Normal, CountDownTimer_Tick);

            _members = new ObservableCollectionEx<CompetitionMember>();
            // The filter keeps every entrant. The comparer switches on the current member order
            // key, defaulting to ByStartNumber.
            _filteredMembers = new FilterObservableCollection<CompetitionMember>(_members,
                    a =>
                    {
                        return true;
                    },
                    (a, b) =>
                    {
                        switch (_MemberOrder != null ? _MemberOrder.Key : "ByStartNumber")
                        {
                            case "ByStartNumber":
                                // Start numbers are compared only when both entrants have a
                                // CupMember with a StartNumber. Any other pair falls through the
                                // break to 0 and counts as equal. Example: numbers 3 and 7 give a
                                // negative result, while 3 against a missing number gives 0.
                                if (a.CupMember != null && b.CupMember != null)
                                {
                                    if (a.CupMember.StartNumber.HasValue)
                                    {
                                        if (b.CupMember.StartNumber.HasValue)
                                        {
                                            return a.CupMember.StartNumber.Value.CompareTo(b.CupMember.StartNumber.Value);
                                        }
                                    }
                                }
                                break;
                            case "ByFirstName":
                                // The name orders compare FullName and FullName2 with
                                // string.CompareTo, which is culture-sensitive.
                                return a.Member.FullName.CompareTo(b.Member.FullName);
                            case "ByLastName":
                                return a.Member.FullName2.CompareTo(b.Member.FullName2);
                        }
                        return 0;
                    }
                );
            // Any change or reorder of the view re-raises the navigation flags and NextMember,
            // which depend on positions in it.
            _filteredMembers.CollectionChanged += _filteredMembers_CollectionChanged;

            _teams = new ObservableCollectionEx<CompetitionTeam>();
            _filteredTeams = new FilterObservableCollection<CompetitionTeam>(_teams,
                    a =>
                    {
                        return true;
                    },
                    (a, b) =>
                    {
                        // Uses the same scheme for teams: start numbers are compared only when
                        // both teams have one, otherwise the result is 0, and ByName compares Name
                        // with string.CompareTo.
                        switch (_TeamOrder != null ? _TeamOrder.Key : "ByStartNumber")
                        {
                            case "ByStartNumber":
                                if (a.StartNumber.HasValue)
                                {
                                    if (b.StartNumber.HasValue)
                                    {
                                        return a.StartNumber.Value.CompareTo(b.StartNumber.Value);
                                    }
                                }
                                break;
                            case "ByName":
                                return a.Name.CompareTo(b.Name);
                        }
                        return 0;
                    }
                );
            // Re-raises the team navigation flags, NextTeam and NextTeamMembers whenever the team
            // view changes.
            _filteredTeams.CollectionChanged += _filteredTeams_CollectionChanged;

            _TeamMembers = new ObservableCollectionEx<CompetitionMember>();

            _evaluation = new ObservableCollectionEx<EvaluationTableRow>();

            _results = new List<CompetitionResult>();

            _highestValueContestMembers = new ObservableCollectionEx<HighestValueContestMember>();
            // Mirrors the entrant comparer but goes through the wrapped Member, so the one
            // MemberOrder setting sorts the highest-value rows and the entrant list the same way.
            _FilteredHighestValueContestMembers = new FilterObservableCollection<HighestValueContestMember>(_highestValueContestMembers,
                    a =>
                    {
                        return true;
                    },
                    (a, b) =>
                    {
                        switch (_MemberOrder != null ? _MemberOrder.Key : "ByStartNumber")
                        {
                            case "ByStartNumber":
                                if (a.Member.CupMember != null && b.Member.CupMember != null)
                                {
                                    if (a.Member.CupMember.StartNumber.HasValue)
                                    {
                                        if (b.Member.CupMember.StartNumber.HasValue)
                                        {
                                            return a.Member.CupMember.StartNumber.Value.CompareTo(b.Member.CupMember.StartNumber.Value);
                                        }
                                    }
                                }
                                break;
                            case "ByFirstName":
                                return a.Member.Member.FullName.CompareTo(b.Member.Member.FullName);
                            case "ByLastName":
                                return a.Member.Member.FullName2.CompareTo(b.Member.Member.FullName2);
                        }
                        return 0;
                    }
                );

            // The first argument of each Add is the key the comparers match; the second is the
            // German label shown in the combo box.
            _MemberOrderList = new ComboBoxDataItems();
            _MemberOrderList.Add("ByStartNumber", "Startnummer");
            _MemberOrderList.Add("ByFirstName", "Vorname");
            _MemberOrderList.Add("ByLastName", "Nachname");
            // Assigned to the field, not the property, so Refresh is not called on views that are
            // still empty.
            _MemberOrder = _MemberOrderList.GetItem("ByStartNumber");

            _TeamOrderList = new ComboBoxDataItems();
            _TeamOrderList.Add("ByStartNumber", "Startnummer");
            _TeamOrderList.Add("ByName", "Name");
            _TeamOrder = _TeamOrderList.GetItem("ByStartNumber");
        }

        /// <summary>
        /// Team view changes shift positions, so every property derived from the selected team's
        /// index is re-raised.
        /// </summary>
        private void _filteredTeams_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(nameof(CanNextMember));
            OnPropertyChanged(nameof(CanPreviousMember));
            OnPropertyChanged(nameof(NextTeam));
            OnPropertyChanged(nameof(NextTeamMembers));
        }

        /// <summary>
        /// Entrant view changes shift positions, so the navigation flags and NextMember are
        /// re-raised.
        /// </summary>
        private void _filteredMembers_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(nameof(CanNextMember));
            OnPropertyChanged(nameof(CanPreviousMember));
            OnPropertyChanged(nameof(NextMember));
        }

        /// <summary>
        /// Resets the screen to no competition selected. Assigning null to SelectedCompetition
        /// starts LoadCompetition, which may save the previous competition's pending edits before
        /// it clears FormCompetition. Assigning null to the member and team selections also starts
        /// LoadResult, which returns at once while no competition is loaded.
        /// </summary>
        public void LoadData()
        {
            MainModel.ShowLoading = true;
            _members.Clear();
            _teams.Clear();
            _TeamMembers.Clear();
            SelectedCompetition = null;
            SelectedMember = null;
            SelectedTeam = null;
            Result = null;
            MainModel.ShowLoading = false;

            // Raised last so bound buttons re-evaluate against the cleared selection and Result.
            OnPropertyChanged(nameof(CanClearResult));
            OnPropertyChanged(nameof(CanDisqualify));
            OnPropertyChanged(nameof(CanFinish));
            OnPropertyChanged(nameof(CanQualify));
            OnPropertyChanged(nameof(CanSave));
        }
        /// <summary>
        /// Runs as async void from the SelectedCompetition setter, so callers cannot await it. It
        /// saves pending edits of the current competition first and clears all per-competition
        /// state. It then fetches the full competition, keeps ready entrants and non-empty teams,
        /// and links the stored results to their groups and steps. Finally it copies each result's
        /// HasResult and Disqualify flags onto its entrant or team.
        /// </summary>
        private async void LoadCompetition()
        {
            MainModel.ShowLoading = true;

            if (FormCompetition != null)
            {
                // Saved before anything is cleared, because SaveAction reads Results, Result and
                // changedResults, and the following lines reset them.
                await SaveAction();
            }

            _members.Clear();
            _teams.Clear();
            _TeamMembers.Clear();
            SelectedMember = null;
            SelectedTeam = null;
            Result = null;
            // Edits that the save above did not send are dropped here.
            changedResults.Clear();
            FormCompetition = null;

            // LargeUpdate stays true on both collections while they are refilled and is reset only
            // after all loading steps below.
            _members.LargeUpdate = true;
            _teams.LargeUpdate = true;

            if (SelectedCompetition != null)
            {
                var comp = await Client.GetCompetition(SelectedCompetition.ID);
                if (comp != null)
                {
                    FormCompetition = comp;

                    // Lists only accepted entrants with a CupMember that is ReadyToStart.
                    _members.AddRange(FormCompetition.Members.Where(a => a.Accepted && a.CupMember != null && a.CupMember.ReadyToStart));
                    _teams.AddRange(FormCompetition.Teams);
                    // Each team's member list is rebuilt from the filtered entrants, replacing
                    // what the server sent, so a team lists only its ready entrants.
                    foreach (var team in _teams)
                    {
                        team.Members.Clear();
                        team.Members.AddRange(_members.Where(a => a.TeamID.HasValue && a.TeamID.Value == team.ID && a.Accepted && a.CupMember != null && a.CupMember.ReadyToStart));
                    }
                    // Walks backwards so RemoveAt does not shift entries still to be checked.
                    // Example: with teams A, B (empty), C, index 2 keeps C, index 1 removes B and
                    // index 0 keeps A.
                    for (int i = _teams.Count - 1; i >= 0; i--)
                    {
                        if (_teams[i].Members.Count == 0)
                        {
                            _teams.RemoveAt(i);
                        }
                    }

                    // Server results arrive without back-references. Each result, group result and
                    // step result is linked to its parent and to its group or step by matching
                    // IDs, and the evaluation and save code rely on those links.
                    foreach (var res in FormCompetition.Results)
                    {
                        res.Competition = FormCompetition;
                        foreach (var gr in res.GroupResults)
                        {
                            gr.ParentResult = res;
                            gr.Group = FormCompetition.Groups.Where(a => a.ID == gr.CompetitionGroupID).FirstOrDefault();
                            gr.Group.ParentCompetition = FormCompetition;

                            foreach (var sr in gr.StepResults)
                            {
                                sr.Step = gr.Group?.Steps.Where(a => a.ID == sr.CompetitionStepID).FirstOrDefault();
                                sr.Step.ParentGroup = gr.Group;
                                sr.ParentResult = gr;
                            }
                        }

                        // A result belongs to a team when TeamID is set; MemberID is checked only
                        // otherwise. A result whose team or entrant was filtered out above changes
                        // no flags.
                        if (res.TeamID.HasValue)
                        {
                            var team = _teams.Where(a => a.ID == res.TeamID.Value).FirstOrDefault();
                            if (team != null)
                            {
                                team.HasResult = res.HasResult;
                                team.Disqualified = res.Disqualify;
                            }
                        }
                        else if (res.MemberID.HasValue)
                        {
                            var member = _members.Where(a => a.MemberID == res.MemberID.Value).FirstOrDefault();
                            if (member != null)
                            {
                                member.HasResult = res.HasResult;
                                member.Disqualified = res.Disqualify;
                            }
                        }
                    }
                }
                else
                {
                    // When the fetch returns null, FormCompetition stays null and the message adds
                    // Client.LastError when there is one.
                    await ShowMessageBoxError("Prüfung laden", "Die Prüfungsdaten konnten nicht geladen werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                }
                // Runs after either outcome; with FormCompetition null it only clears Evaluation.
                UpdateEvaluation();
            }

            if (FormCompetition != null)
            {
                // In the highest-value modes every entrant's tree is built at once. reload true
                // skips the per-result save and the step choice inside LoadResult, so the starting
                // step, the first one no entrant has reached yet, is set right after.
                if (FormCompetition.CompByHighestValue)
                {
                    await LoadResult(true);

                    CurrentStep = NextHighestStep();
                    UpdateCurrentStep();                    
                }
            }
            // The loading indicator is turned off before LargeUpdate is released on the two
            // collections.
            MainModel.ShowLoading = false;

            _teams.LargeUpdate = false;
            _members.LargeUpdate = false;

            // Raised at the end because the views were refilled while the selection was null.
            OnPropertyChanged(nameof(CanNextMember));
            OnPropertyChanged(nameof(CanPreviousMember));
        }

        /// <summary>
        /// IDs of results whose tree raised a change since the last load or save; the handlers keep
        /// each ID once. A non-empty list is what enables CanSave. In the batch save, existing
        /// results are sent only when their ID is listed, while new ones are sent in any case.
        /// </summary>
        private List<int> changedResults = new List<int>();

        /// <summary>
        /// Set to now each time the countdown starts; CountDownTime measures elapsed time against
        /// it.
        /// </summary>
        private DateTime timerStart = DateTime.UtcNow;

        /// <summary>
        /// Builds or refreshes the editable result trees. In the highest-value modes it rebuilds
        /// Results for every ready entrant; otherwise it builds Result for the selected member or
        /// team. Old trees are detached from the change handlers first and saved unless reload is
        /// true. Callers pass true right after a save, a fresh load or a local reset, and then
        /// choose CurrentStep themselves. Both branches end by clearing changedResults, so building
        /// the trees never counts as an edit.
        /// </summary>
        private async Task LoadResult(bool reload)
        {
            if (FormCompetition != null)
            {
                // Loading any other result stops the countdown.
                TimerRunning = false;

                if (FormCompetition.CompetitionTypeEnum == CupObjects.CompetitionTypes.HighestStepValue || FormCompetition.CompetitionTypeEnum == CupObjects.CompetitionTypes.HighestStepValueByHeight)
                {
                    // anderes Ergebnis
                    foreach (var r in Results)
                    {
                        // Handlers are removed before the trees are reused and subscribed again
                        // below, so each node ends up with one subscription per handler.
                        r.PropertyChanged -= Res_PropertyChanged;
                        foreach (var g in r.GroupResults)
                        {
                            g.PropertyChanged -= Gr_PropertyChanged;
                            foreach (var s in g.StepResults)
                            {
                                s.PropertyChanged -= Sr_PropertyChanged;
                            }
                        }
                        // The first call saves the whole set and empties changedResults, so the
                        // calls for the other old results find nothing left to save.
                        if (!reload)
                        {
                            await SaveAction();
                        }
                    }
                    // The trees are detached at this point, so the rebuild below can set links and
                    // add nodes without marking anything as changed.
                    Results.Clear();
                    _TeamMembers.Clear();
                    // Starts from every stored result, so team results and results of entrants who
                    // are not ready also stay in Results.
                    List<CompetitionResult> results = new List<CompetitionResult>();
                    results.AddRange(FormCompetition.Results);
                    List<HighestValueContestMember> hvcmembers = new List<HighestValueContestMember>();
                    foreach (var m in FormCompetition.Members)
                    {
                        if (m.Accepted && m.CupMember != null && m.CupMember.ReadyToStart)
                        {
                            hvcmembers.Add(new HighestValueContestMember() { Member = m });
                            // Matched by MemberID. An entrant without a stored result gets a new
                            // local one, which exists only here until SaveAction creates it on the
                            // server.
                            var res = results.Where(a => a.MemberID == m.MemberID).FirstOrDefault();
                            if (res == null)
                            {
                                res = new CompetitionResult() { MemberID = m.MemberID, CompetitionID = FormCompetition.ID };
                                results.Add(res);
                            }
                            res.Competition = FormCompetition;
                            foreach (var group in FormCompetition.Groups)
                            {
                                // für jede Gruppe ein Ergebnis zu diesem Ergebnis erstellen
                                var gr = res.GroupResults.Where(a => a.CompetitionGroupID == group.ID).FirstOrDefault();

                                if (gr == null)
                                {
                                    gr = new CompetitionGroupResult() { CompetitionGroupID = group.ID, CompetitionResultID = res.ID };
                                    res.GroupResults.Add(gr);
                                }

                                gr.Group = group;
                                gr.Group.ParentCompetition = FormCompetition;
                                gr.ParentResult = res;
                                gr.PropertyChanged += Gr_PropertyChanged;

                                foreach (var step in group.Steps)
                                {
                                    // für jeden Schritt ein Ergebnis zu diesem Ergebnis erstellen
                                    var sr = gr.StepResults.Where(a => a.CompetitionStepID == step.ID).FirstOrDefault();
                                    // Active steps get a step result, created when missing. An
                                    // existing step result for an inactive step is removed from
                                    // the local group result.
                                    if (step.Active)
                                    {
                                        if (sr == null)
                                        {
                                            sr = new CompetitionStepResult() { CompetitionStepID = step.ID, CompetitionGroupResultID = gr.ID };
                                            gr.StepResults.Add(sr);
                                        }
                                        sr.Step = step;
                                        sr.Step.ParentGroup = group;
                                        sr.ParentResult = gr;
                                        sr.PropertyChanged += Sr_PropertyChanged;
                                    }
                                    else
                                    {
                                        if (sr != null)
                                        {
                                            gr.StepResults.Remove(sr);
                                        }
                                    }
                                }
                            }

                            // The result-level handler is attached last, after all child links are
                            // in place.
                            res.PropertyChanged += Res_PropertyChanged;
                        }
                    }
                    // Results is refilled from the local list, so it holds the stored objects and
                    // the new local ones side by side.
                    Results.AddRange(results);

                    // Drops any IDs recorded while the trees were rebuilt, so only later edits
                    // count as changes.
                    changedResults.Clear();

                    HighestValueContestMembers.Clear();
                    // The rows are replaced as a whole; each starts visible and with no step
                    // result until UpdateCurrentStep assigns them.
                    HighestValueContestMembers.AddRange(hvcmembers);

                    // For a selection-driven load the step is recomputed and the rows refreshed.
                    // Reload callers set or keep CurrentStep themselves.
                    if (!reload)
                    {
                        CurrentStep = NextHighestStep();
                        UpdateCurrentStep();
                    }
                }
                else if ((!FormCompetition.TeamCompetition && SelectedMember != null) || (FormCompetition.TeamCompetition && SelectedTeam != null))
                {
                    // The outgoing Result is detached and, unless reload is true, saved before the
                    // next one is looked up.
                    if (Result != null)
                    {
                        Result.PropertyChanged -= Res_PropertyChanged;
                        foreach (var g in Result.GroupResults)
                        {
                            g.PropertyChanged -= Gr_PropertyChanged;
                            foreach (var s in g.StepResults)
                            {
                                s.PropertyChanged -= Sr_PropertyChanged;
                            }
                        }
                        if (!reload)
                        {
                            await SaveAction();
                        }
                    }
                    _TeamMembers.Clear();
                    CompetitionResult res = null;
                    if (FormCompetition.TeamCompetition)
                    {
                        // Team results are matched by TeamID and individual ones by MemberID. When
                        // none is stored, a new local result is made that carries only the ID
                        // fitting the mode.
                        res = FormCompetition.Results.Where(a => a.TeamID.HasValue && a.TeamID.Value == SelectedTeam.ID).FirstOrDefault();
                        _TeamMembers.AddRange(FormCompetition.Members.Where(a => a.TeamID.HasValue && a.TeamID.Value == SelectedTeam.ID));
                    }
                    else
                    {
                        res = FormCompetition.Results.Where(a => a.MemberID == SelectedMember.MemberID).FirstOrDefault();
                    }
                    if (res == null)
                    {
                        res = new CompetitionResult() { MemberID = !FormCompetition.TeamCompetition ? SelectedMember.MemberID : null, TeamID = FormCompetition.TeamCompetition ? SelectedTeam.ID : null, CompetitionID = FormCompetition.ID };
                    }
                    // The linking below mirrors the highest-value branch: group results and step
                    // results are created for missing groups and active steps, and step results of
                    // inactive steps are removed.
                    res.Competition = FormCompetition;
                    foreach (var group in FormCompetition.Groups)
                    {
                        // für jede Gruppe ein Ergebnis zu diesem Ergebnis erstellen
                        var gr = res.GroupResults.Where(a => a.CompetitionGroupID == group.ID).FirstOrDefault();

                        if (gr == null)
                        {
                            gr = new CompetitionGroupResult() { CompetitionGroupID = group.ID, CompetitionResultID = res.ID };
                            res.GroupResults.Add(gr);
                        }

                        gr.Group = group;
                        gr.Group.ParentCompetition = FormCompetition;
                        gr.ParentResult = res;
                        gr.PropertyChanged += Gr_PropertyChanged;

                        foreach (var step in group.Steps)
                        {
                            // für jeden Schritt ein Ergebnis zu diesem Ergebnis erstellen
                            var sr = gr.StepResults.Where(a => a.CompetitionStepID == step.ID).FirstOrDefault();
                            if (step.Active)
                            {
                                if (sr == null)
                                {
                                    sr = new CompetitionStepResult() { CompetitionStepID = step.ID, CompetitionGroupResultID = gr.ID };
                                    gr.StepResults.Add(sr);
                                }
                                sr.Step = step;
                                sr.Step.ParentGroup = group;
                                sr.ParentResult = gr;
                                sr.PropertyChanged += Sr_PropertyChanged;
                            }
                            else
                            {
                                if (sr != null)
                                {
                                    gr.StepResults.Remove(sr);
                                }
                            }
                        }
                    }

                    // The result-level handler is attached after every child link is set.
                    res.PropertyChanged += Res_PropertyChanged;

                    // Assigned only after the tree is complete, so bindings see a fully linked
                    // result.
                    Result = res;

                    // Clears anything recorded while the tree was built, so the new Result starts
                    // with no pending changes.
                    changedResults.Clear();

                    // These flags depend on Result, so they are re-raised once it is replaced.
                    OnPropertyChanged(nameof(CanDisqualify));
                    OnPropertyChanged(nameof(CanQualify));
                    OnPropertyChanged(nameof(CanClearResult));
                }
            }
        }

        /// <summary>
        /// Returns the first step of the first group for which no result in Results has
        /// ValueReached, meaning the first step nobody has cleared yet. If someone reached every
        /// step, it returns the first step. Example: with steps S1, S2, S3, where some entrant
        /// reached S1 and S2 but none S3, it returns S3. It returns null only without a
        /// competition, a group or steps.
        /// </summary>
        public CompetitionStep NextHighestStep()
        {
            CompetitionStep Step = null;
            if (FormCompetition != null)
            {
                var group = FormCompetition.Groups.FirstOrDefault();
                
                if (group != null)
                {
                    Step = group.Steps.FirstOrDefault();
                    foreach (var step in group.Steps)
                    {
                        bool finished = false;
                        foreach (var res in Results)
                        {
                            var gr = res.GroupResults.Where(a => a.CompetitionGroupID == group.ID).FirstOrDefault();
                            if (gr != null)
                            {
                                var sr = gr.StepResults.Where(a => a.CompetitionStepID == step.ID).FirstOrDefault();
                                if (sr != null && sr.ValueReached)
                                {
                                    finished = true;
                                    break;
                                }
                            }
                        }
                        if (!finished)
                        {
                            return step;
                        }
                    }
                }
            }
            return Step;
        }

        /// <summary>
        /// A change on any step result marks its top-level result, two parents up, as changed.
        /// Nodes that lack either parent are ignored, and the Contains check keeps each ID once.
        /// </summary>
        private void Sr_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var res = sender as CompetitionStepResult;
            if (res != null)
            {
                if (res.ParentResult != null && res.ParentResult.ParentResult != null)
                {
                    if (!changedResults.Contains(res.ParentResult.ParentResult.ID))
                    {
                        changedResults.Add(res.ParentResult.ParentResult.ID);
                    }
                }
            }
        }

        /// <summary>
        /// A change on a group result marks its parent result as changed, once per ID.
        /// </summary>
        private void Gr_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var res = sender as CompetitionGroupResult;
            if (res != null)
            {
                if (res.ParentResult != null)
                {
                    if (!changedResults.Contains(res.ParentResult.ID))
                    {
                        changedResults.Add(res.ParentResult.ID);
                    }
                }
            }
        }

        /// <summary>
        /// A change on the result itself records its own ID, once.
        /// </summary>
        private void Res_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var res = sender as CompetitionResult;
            if (res != null)
            {
                if (!changedResults.Contains(res.ID))
                {
                    changedResults.Add(res.ID);
                }
            }
        }

        /// <summary>
        /// Rebuilds the ranking from FormCompetition.Results rather than from Results or Result, so
        /// unsaved edits appear only after they are saved. Only results with HasResult are ranked.
        /// Each gets a row with name, horse, display text and numeric value; rows are then sorted
        /// by the mode's rule with disqualified rows last, and places are numbered with ties
        /// sharing a place.
        /// </summary>
        private void UpdateEvaluation()
        {
            _evaluation.Clear();
            List<EvaluationTableRow> rows = new List<EvaluationTableRow>();
            if (FormCompetition != null)
            {
                foreach (var r in FormCompetition.Results)
                {
                    if (r.HasResult)
                    {
                        // The parent, group and step links are set again for each ranked result
                        // before its values are read.
                        r.Competition = FormCompetition;
                        foreach (var gr in r.GroupResults)
                        {
                            gr.ParentResult = r;
                            gr.Group = FormCompetition.Groups.Where(a => a.ID == gr.CompetitionGroupID).FirstOrDefault();
                            gr.Group.ParentCompetition = FormCompetition;

                            foreach (var sr in gr.StepResults)
                            {
                                sr.Step = gr.Group?.Steps.Where(a => a.ID == sr.CompetitionStepID).FirstOrDefault();
                                sr.Step.ParentGroup = gr.Group;
                                sr.ParentResult = gr;
                            }
                        }
                        EvaluationTableRow row = new EvaluationTableRow();

                        row.Disqualified = r.Disqualify;

                        double? height = null;

                        // Team rows join the members' optional start number and full name with ";
                        // " inside brackets after the team name. Horses are listed one per member,
                        // with " - " where a member has none.
                        if (FormCompetition.TeamCompetition)
                        {
                            var team = FormCompetition.Teams.Where(a => a.ID == r.TeamID.Value).FirstOrDefault();
                            if (team != null)
                            {
                                row.Name = team.Name + " (" + string.Join("; ", team.Members.Select(a => ((a.CupMember != null && a.CupMember.StartNumber.HasValue) ? a.CupMember.StartNumber.Value.ToString() + " " : "") + a.Member.FullName)) + ")";
                                row.Horse = string.Join("; ", team.Members.Select(a => string.IsNullOrWhiteSpace(a.HorseName) ? " - " : a.HorseName));
                            }
                        }
                        else
                        {
                            // Individual rows take start number, height, name and horse from the
                            // entrant; the height feeds the height-relative mode below.
                            var member = FormCompetition.Members.Where(a => a.MemberID == r.MemberID.Value).FirstOrDefault();
                            if (member != null)
                            {
                                row.StartNumber = member.CupMember?.StartNumber;
                                height = member.CupMember?.Height;
                                row.Height = height;
                                row.Name = member.Member.FullName;
                                row.Horse = member.HorseName;
                            }
                        }

                        // Disqualified rows show a fixed text and keep Result, RawResult and
                        // Faults at 0.
                        if (row.Disqualified)
                        {
                            row.DisplayResult = "Disqualifiziert";
                        }
                        else
                        {
                            switch (FormCompetition.CompetitionTypeEnum)
                            {
                                case CupObjects.CompetitionTypes.Time:
                                    // A missing value counts as 0. Times are shown with two
                                    // decimals in seconds, and points with one decimal.
                                    row.Result = row.RawResult = r.ResultTimeInSec ?? 0;
                                    row.DisplayResult = row.Result.ToString("0.00") + " s";
                                    break;
                                case CupObjects.CompetitionTypes.ManualPoints:
                                    row.Result = row.RawResult = r.ResultPoints ?? 0;
                                    row.DisplayResult = row.Result.ToString("0.0");
                                    break;
                                case CupObjects.CompetitionTypes.HighestStepValue:
                                    // The highest step value is shown with one decimal in cm, and
                                    // a missing value counts as 0.
                                    row.Result = row.RawResult = r.HighestStepValue ?? 0;
                                    row.DisplayResult = row.Result.ToString("0.0") + " cm";
                                    break;
                                case CupObjects.CompetitionTypes.HighestStepValueByHeight:
                                    // in Relation zur Höhe
                                    if (height.HasValue)
                                    {
                                        // Example: a step value of 120 with a height of 150 gives
                                        // 120 / 150 * 100 = 80, shown as "80.0 %", while RawResult
                                        // keeps 120.
                                        row.RawResult = r.HighestStepValue ?? 0;
                                        row.Result = ((r.HighestStepValue ?? 0) / height.Value) * 100;
                                        row.DisplayResult = row.Result.ToString("0.0") + " %";
                                    }
                                    else // ohne Relation zur Höhe
                                    {
                                        // Without a height the unscaled value is ranked as it is
                                        // and shown in cm.
                                        row.Result = row.RawResult = r.HighestStepValue ?? 0;
                                        row.DisplayResult = row.Result.ToString("0.0") + " cm";
                                    }
                                    break;
                            }

                            // Faults are copied only for rows that are not disqualified.
                            row.Faults = r.FaultCount;
                        }

                        rows.Add(row);

                    }

                }

                // Every sort puts disqualified rows after all others and treats two disqualified
                // rows as equal. Time ranks lowest first; the other modes rank highest first. A
                // type not listed here leaves the rows in the order they were added.
                switch (FormCompetition.CompetitionTypeEnum)
                {
                    case CupObjects.CompetitionTypes.Time:
                        // Example: times of 42.1 and 39.5 plus a disqualified row sort as 39.5,
                        // 42.1, then the disqualified row.
                        rows.Sort((a, b) =>
                        {
                            if (a.Disqualified)
                            {
                                return b.Disqualified ? 0 : 1;
                            }
                            if (b.Disqualified)
                            {
                                return -1;
                            }
                            return a.Result.CompareTo(b.Result);
                        });
                        break;
                    case CupObjects.CompetitionTypes.ManualPoints:
                        // Points rank highest first. Equal points keep no defined order here, but
                        // the numbering below still gives them different places when their Faults
                        // differ.
                        rows.Sort((a, b) =>
                        {
                            if (a.Disqualified)
                            {
                                return b.Disqualified ? 0 : 1;
                            }
                            if (b.Disqualified)
                            {
                                return -1;
                            }
                            return b.Result.CompareTo(a.Result);
                        });
                        break;
                    case CupObjects.CompetitionTypes.HighestStepValue:
                        rows.Sort((a, b) =>
                        {
                            if (a.Disqualified)
                            {
                                return b.Disqualified ? 0 : 1;
                            }
                            if (b.Disqualified)
                            {
                                return -1;
                            }
                            // Example: two rows at 110 with 2 and 0 faults put the 0-fault row
                            // first, and a row at 115 comes before both.
                            if (b.Result == a.Result)
                            {
                                return a.Faults.CompareTo(b.Faults);
                            }
                            return b.Result.CompareTo(a.Result);
                        });
                        break;
                    case CupObjects.CompetitionTypes.HighestStepValueByHeight:
                        // Sorts the same way as the absolute highest-value mode, applied to the
                        // height-relative Result.
                        rows.Sort((a, b) =>
                        {
                            if (a.Disqualified)
                            {
                                return b.Disqualified ? 0 : 1;
                            }
                            if (b.Disqualified)
                            {
                                return -1;
                            }
                            if (b.Result == a.Result)
                            {
                                return a.Faults.CompareTo(b.Faults);
                            }
                            return b.Result.CompareTo(a.Result);
                        });
                        break;
                }

                // i is the place being handed out and s counts the rows sharing it. A row shares
                // the next row's place when both Result and Faults match; after a group of ties,
                // the place jumps by the size of the group. Example: results 50, 50, 40 with equal
                // faults give places 1, 1, 3. Disqualified rows, all at 0 with 0 faults, share one
                // place.
                int i = 1, s = 1;
                for (int i1 = 0; i1 < rows.Count; i1++)
                {
                    rows[i1].Place = i;
                    if (i1 < rows.Count - 1)
                    {
                        if (rows[i1].Result != rows[i1 + 1].Result || (rows[i1].Faults != rows[i1 + 1].Faults))
                        {
                            i += s;
                            s = 1;
                            continue;
                        }
                    }
                    s++;
                }

            }
            // Evaluation was cleared at the top, so with no competition it stays empty.
            Evaluation.AddRange(rows);
        }

        /// <summary>
        /// Points each highest-value row at its step result for CurrentStep and shows only the
        /// entrants who reached the step before it; on the first step every row with a result tree
        /// is shown. Only the first group is read, as in NextHighestStep. Rows whose entrant has no
        /// result with group results keep their previous Result and Visible.
        /// </summary>
        private void UpdateCurrentStep()
        {
            if (CurrentStep != null)
            {
                // The position in the first group's steps. Index 0 means there is no previous
                // step, so every row is shown.
                int idx = FormCompetition.Groups.FirstOrDefault().Steps.IndexOf(CurrentStep);

                CompetitionStep? pStep = idx > 0 ? FormCompetition.Groups.FirstOrDefault().Steps[idx - 1] : null;

                foreach (var m in HighestValueContestMembers)
                {
                    var res = Results.Where(a => a.MemberID == m.Member.MemberID).FirstOrDefault();
                    if (res != null && res.GroupResults.Count > 0)
                    {
                        // Hidden by default, then shown only when the previous step's result has
                        // ValueReached. Example: on the third step, an entrant whose second-step
                        // result is not reached stays hidden.
                        m.Visible = false;

                        if (pStep != null) // prüfen, ob die vorherige Stufe "gewonnen" wurde.                            
                        {
                            // Only GroupResults[0] is checked for the previous step.
                            var r = res.GroupResults[0].StepResults.Where(a => a.CompetitionStepID == pStep.ID).FirstOrDefault();
                            if (r != null && r.ValueReached)
                            {
                                m.Visible = true;
                            }
                        }
                        else
                        {
                            m.Visible = true;
                        }

                        // Assigned for hidden rows too. The value is null when the entrant has no
                        // step result for CurrentStep, which is the case for a step made inactive,
                        // since LoadResult removed those.
                        m.Result = res.GroupResults[0].StepResults.Where(a => a.CompetitionStepID == CurrentStep.ID).FirstOrDefault();
                    }
                }
            }

            // Both step flags depend on CurrentStep, so they are re-raised after every step
            // change.
            OnPropertyChanged(nameof(CanNextStep));
            OnPropertyChanged(nameof(CanPreviousStep));
        }

        #endregion

        #region Command Actions

        public ICommand NextStepCommand => new RelayCommand(NextStepAction);

        /// <summary>
        /// True only in highest-value competitions with at least one group, while CurrentStep is in
        /// the first group and is not its last step. A CurrentStep that is not found gives -1,
        /// which also passes, and NextStepAction then moves to index 0.
        /// </summary>
        public bool CanNextStep
        {
            get
            {
                if (FormCompetition != null && CurrentStep != null)
                {
                    if (FormCompetition.CompByHighestValue)
                    {
                        if (FormCompetition.Groups.Count > 0)
                        {
                            if (FormCompetition.Groups[0].Steps.IndexOf(CurrentStep) < FormCompetition.Groups[0].Steps.Count - 1)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Pending edits are saved and the trees rebuilt before moving, so the rows for the new
        /// step read current ValueReached flags. It moves exactly one step, whatever
        /// NextHighestStep would choose.
        /// </summary>
        public async void NextStepAction()
        {
            if (!CanNextStep)
            {
                return;
            }

            // The reload is needed because SaveAction puts server copies into
            // FormCompetition.Results while Results still holds the objects that were sent;
            // LoadResult(true) rebuilds Results from the stored copies.
            if (changedResults.Count > 0)
            {
                await SaveAction();
                await LoadResult(true);
            }

            int idx = FormCompetition.Groups[0].Steps.IndexOf(CurrentStep);
            CurrentStep = FormCompetition.Groups[0].Steps[idx + 1];

            UpdateCurrentStep();
        }

        public ICommand PreviousStepCommand => new RelayCommand(PreviousStepAction);

        /// <summary>
        /// True only in highest-value competitions while CurrentStep has an index above 0 in the
        /// first group's steps, so a step that is not found gives -1 and disables it.
        /// </summary>
        public bool CanPreviousStep
        {
            get
            {
                if (FormCompetition != null && CurrentStep != null)
                {
                    if (FormCompetition.CompByHighestValue)
                    {
                        if (FormCompetition.Groups.Count > 0)
                        {
                            if (FormCompetition.Groups[0].Steps.IndexOf(CurrentStep) > 0)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Mirrors NextStepAction one step back, including the save and reload before moving.
        /// </summary>
        public async void PreviousStepAction()
        {
            if (!CanPreviousStep)
            {
                return;
            }

            if (changedResults.Count > 0)
            {
                await SaveAction();
                await LoadResult(true);
            }

            int idx = FormCompetition.Groups[0].Steps.IndexOf(CurrentStep);
            CurrentStep = FormCompetition.Groups[0].Steps[idx - 1];

            UpdateCurrentStep();
        }

        /// <summary>
        /// Needs both a recorded change and the right to write results. Without the right,
        /// SaveAction returns without doing anything.
        /// </summary>
        public bool CanSave
        {
            get
            {
                return changedResults.Count > 0 && Rights.CanWriteResults;
            }
        }
        /// <summary>
        /// The highest-value modes save all new results in one create call and the changed ones in
        /// one update call. Other modes save only the current Result. Each item the server returns
        /// replaces the local copy in FormCompetition.Results, and its object links and the member
        /// or team flags are rebuilt. changedResults is cleared at the end, so a second call sends
        /// nothing again.
        /// </summary>
        public async Task SaveAction()
        {
            if (CanSave)
            {
                // The loading indicator covers the server calls and is turned off at the end of
                // the method.
                MainModel.ShowLoading = true;

                // Only here does saving depend on the mode flag: batch create and update of
                // Results versus a single call for Result.
                if (FormCompetition.CompByHighestValue)
                {
                    // anderes Ergebnis
                    List<CompetitionResult> ResultsNew = new List<CompetitionResult>();
                    List<CompetitionResult> ResultsUpd = new List<CompetitionResult>();
                    // New results go into the create list whatever changedResults says; stored
                    // ones go into the update list only when their ID is listed.
                    foreach (var res in Results)
                    {
                        if (res.IsNewObject)
                        {
                            ResultsNew.Add(res);
                        }
                        else if (changedResults.Contains(res.ID))
                        {
                            ResultsUpd.Add(res);
                        }
                    }

                    if (ResultsNew.Count > 0)
                    {
                        // One call creates all new results; the reply lists an item with a Result
                        // code and the saved result for each.
                        var res = await Client.CreateCompetitionResult(ResultsNew);
                        if (res != null)
                        {
                            foreach (var c in res)
                            {
                                // Only items with a positive Result code are merged. The others
                                // are reported once after the loop.
                                if (c.Result > 0)
                                {
                                    var res1 = c.CompetitionResult;

                                    // The server copy is added alongside; the local object that
                                    // was sent stays in Results until the next LoadResult rebuilds
                                    // that list.
                                    FormCompetition.Results.Add(res1);
                                    res1.Competition = FormCompetition;
                                    foreach (var gr in res1.GroupResults)
                                    {
                                        gr.ParentResult = res1;
                                        gr.Group = FormCompetition.Groups.Where(a => a.ID == gr.CompetitionGroupID).FirstOrDefault();
                                        gr.Group.ParentCompetition = FormCompetition;

                                        foreach (var sr in gr.StepResults)
                                        {
                                            sr.Step = gr.Group?.Steps.Where(a => a.ID == sr.CompetitionStepID).FirstOrDefault();
                                            sr.Step.ParentGroup = gr.Group;
                                            sr.ParentResult = gr;
                                        }
                                    }

                                    // As in LoadCompetition, the result's flags are copied onto
                                    // its team or, failing that, its entrant, when they are still
                                    // listed.
                                    if (res1.TeamID.HasValue)
                                    {
                                        var team = _teams.Where(a => a.ID == res1.TeamID.Value).FirstOrDefault();
                                        if (team != null)
                                        {
                                            team.HasResult = res1.HasResult;
                                            team.Disqualified = res1.Disqualify;
                                        }
                                    }
                                    else if (res1.MemberID.HasValue)
                                    {
                                        var member = _members.Where(a => a.MemberID == res1.MemberID.Value).FirstOrDefault();
                                        if (member != null)
                                        {
                                            member.HasResult = res1.HasResult;
                                            member.Disqualified = res1.Disqualify;
                                        }
                                    }

                                    
                                }
                            }
                            // One general message covers every item with a Result code of 0 or
                            // below.
                            if (res.Any(a => a.Result <= 0))
                            {
                                await ShowMessageBoxError("Ergebnisse speichern", "Einige Ergebnisse konnten nicht gespeichert werden.");
                            }
                        }
                        else
                        {
                            // A null reply means the whole call failed; the message adds
                            // Client.LastError when there is one.
                            await ShowMessageBoxError("Ergebnisse speichern", "Die Ergebnisse konnten nicht gespeichert werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                        }
                    }
                    if (ResultsUpd.Count > 0)
                    {
                        // One call updates all changed stored results; the replies are merged the
                        // same way as created ones.
                        var res = await Client.UpdateCompetitionResult(ResultsUpd);
                        if (res != null)
                        {
                            foreach (var c in res)
                            {
                                if (c.Result > 0)
                                {
                                    var res1 = c.CompetitionResult;

                                    // The sent object is found by ID and removed from
                                    // FormCompetition.Results before the server copy is added, so
                                    // the list keeps one entry per result.
                                    var rr = ResultsUpd.Where(a => a.ID == res1.ID).FirstOrDefault();
                                    if (rr != null)
                                    {
                                        FormCompetition.Results.Remove(rr);
                                    }
                                    FormCompetition.Results.Add(res1);
                                    res1.Competition = FormCompetition;
                                    foreach (var gr in res1.GroupResults)
                                    {
                                        gr.ParentResult = res1;
                                        gr.Group = FormCompetition.Groups.Where(a => a.ID == gr.CompetitionGroupID).FirstOrDefault();
                                        gr.Group.ParentCompetition = FormCompetition;

                                        foreach (var sr in gr.StepResults)
                                        {
                                            sr.Step = gr.Group?.Steps.Where(a => a.ID == sr.CompetitionStepID).FirstOrDefault();
                                            sr.Step.ParentGroup = gr.Group;
                                            sr.ParentResult = gr;
                                        }
                                    }

                                    if (res1.TeamID.HasValue)
                                    {
                                        var team = _teams.Where(a => a.ID == res1.TeamID.Value).FirstOrDefault();
                                        if (team != null)
                                        {
                                            team.HasResult = res1.HasResult;
                                            team.Disqualified = res1.Disqualify;
                                        }
                                    }
                                    else if (res1.MemberID.HasValue)
                                    {
                                        var member = _members.Where(a => a.MemberID == res1.MemberID.Value).FirstOrDefault();
                                        if (member != null)
                                        {
                                            member.HasResult = res1.HasResult;
                                            member.Disqualified = res1.Disqualify;
                                        }
                                    }

                                }
                            }
                            if (res.Any(a => a.Result <= 0))
                            {
                                await ShowMessageBoxError("Ergebnisse speichern", "Einige Ergebnisse konnten nicht gespeichert werden.");
                            }
                        }
                        else
                        {
                            await ShowMessageBoxError("Ergebnisse speichern", "Die Ergebnisse konnten nicht gespeichert werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                        }
                    }
                    // Runs once after both calls, so the table reflects every merged result.
                    UpdateEvaluation();

                    ResultsNew = null;
                    ResultsUpd = null;
                }
                else
                {
                    // Outside the highest-value modes only the current Result is sent, as a
                    // one-item list, through create or update depending on IsNewObject.
                    if (Result.IsNewObject)
                    {
                        var resultnew = await Client.CreateCompetitionResult(new List<CompetitionResult>() { Result });
                        // Counts as success only with a non-null reply whose first item has a
                        // positive Result code; anything else shows the error.
                        if (resultnew != null && resultnew.Count > 0 && resultnew[0].Result > 0)
                        {
                            var res1 = resultnew[0].CompetitionResult;

                            // The server copy is added to FormCompetition.Results, while Result
                            // still refers to the object that was sent.
                            FormCompetition.Results.Add(res1);
                            res1.Competition = FormCompetition;
                            foreach (var gr in res1.GroupResults)
                            {
                                gr.ParentResult = res1;
                                gr.Group = FormCompetition.Groups.Where(a => a.ID == gr.CompetitionGroupID).FirstOrDefault();
                                gr.Group.ParentCompetition = FormCompetition;

                                foreach (var sr in gr.StepResults)
                                {
                                    sr.Step = gr.Group?.Steps.Where(a => a.ID == sr.CompetitionStepID).FirstOrDefault();
                                    sr.Step.ParentGroup = gr.Group;
                                    sr.ParentResult = gr;
                                }
                            }

                            if (res1.TeamID.HasValue)
                            {
                                var team = _teams.Where(a => a.ID == res1.TeamID.Value).FirstOrDefault();
                                if (team != null)
                                {
                                    team.HasResult = res1.HasResult;
                                    team.Disqualified = res1.Disqualify;
                                }
                            }
                            else if (res1.MemberID.HasValue)
                            {
                                var member = _members.Where(a => a.MemberID == res1.MemberID.Value).FirstOrDefault();
                                if (member != null)
                                {
                                    member.HasResult = res1.HasResult;
                                    member.Disqualified = res1.Disqualify;
                                }
                            }

                            UpdateEvaluation();
                        }
                        else
                        {
                            await ShowMessageBoxError("Ergebnisse speichern", "Die Ergebnisse konnten nicht gespeichert werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                        }
                    }
                    else
                    {
                        var resultnew = await Client.UpdateCompetitionResult(new List<CompetitionResult>() { Result });
                        if (resultnew != null && resultnew.Count > 0 && resultnew[0].Result > 0)
                        {
                            var res1 = resultnew[0].CompetitionResult;

                            // For a stored result, Result is the very object LoadResult took from
                            // FormCompetition.Results, so removing it and adding the reply swaps
                            // in the server copy.
                            FormCompetition.Results.Remove(Result);
                            FormCompetition.Results.Add(res1);
                            res1.Competition = FormCompetition;
                            foreach (var gr in res1.GroupResults)
                            {
                                gr.ParentResult = res1;
                                gr.Group = FormCompetition.Groups.Where(a => a.ID == gr.CompetitionGroupID).FirstOrDefault();
                                gr.Group.ParentCompetition = FormCompetition;

                                foreach (var sr in gr.StepResults)
                                {
                                    sr.Step = gr.Group?.Steps.Where(a => a.ID == sr.CompetitionStepID).FirstOrDefault();
                                    sr.Step.ParentGroup = gr.Group;
                                    sr.ParentResult = gr;
                                }
                            }

                            if (res1.TeamID.HasValue)
                            {
                                var team = _teams.Where(a => a.ID == res1.TeamID.Value).FirstOrDefault();
                                if (team != null)
                                {
                                    team.HasResult = res1.HasResult;
                                    team.Disqualified = res1.Disqualify;
                                }
                            }
                            else if (res1.MemberID.HasValue)
                            {
                                var member = _members.Where(a => a.MemberID == res1.MemberID.Value).FirstOrDefault();
                                if (member != null)
                                {
                                    member.HasResult = res1.HasResult;
                                    member.Disqualified = res1.Disqualify;
                                }
                            }

                            UpdateEvaluation();
                        }
                        else
                        {
                            await ShowMessageBoxError("Ergebnisse speichern", "Die Ergebnisse konnten nicht gespeichert werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                        }
                    }
                }

                // Cleared whether or not the calls succeeded, so a failed save is not sent again
                // by the next navigation.
                changedResults.Clear();
                MainModel.ShowLoading = false;
            }
        }

        public ICommand DisqualifyCommand => new RelayCommand(DisqualifyAction);

        /// <summary>
        /// Needs a loaded Result that is not yet disqualified and the right to write results.
        /// </summary>
        public bool CanDisqualify
        {
            get
            {
                if (Result != null && Result.Disqualify == false && Rights.CanWriteResults)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Only the local Result changes here; it reaches the server through SaveAction.
        /// </summary>
        public void DisqualifyAction()
        {
            if (!CanDisqualify)
            {
                return;
            }

            Result.Disqualify = true;
        }

        public ICommand QualifyCommand => new RelayCommand(QualifyAction);

        /// <summary>
        /// The mirror of CanDisqualify: a disqualified Result plus the right to write results.
        /// </summary>
        public bool CanQualify
        {
            get
            {
                if (Result != null && Result.Disqualify == true && Rights.CanWriteResults)
                {
                    return true;
                }
                return false;
            }
        }

        public void QualifyAction()
        {
            if (!CanQualify)
            {
                return;
            }

            Result.Disqualify = false;
        }

        public ICommand ClearResultCommand => new RelayCommand(ClearResultAction);

        /// <summary>
        /// Resetting needs a loaded Result and the separate right to delete results.
        /// </summary>
        public bool CanClearResult
        {
            get
            {
                if (Result != null && Rights.CanDeleteResults)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Asks for confirmation, then resets the current entrant or team. A result that was never
        /// saved is rebuilt locally. A stored one is deleted on the server, the entrant's or team's
        /// flags are reset, it is removed from FormCompetition.Results, and a fresh empty tree is
        /// loaded.
        /// </summary>
        public void ClearResultAction()
        {
            if (!CanClearResult)
            {
                return;
            }
            // InvokeAsync is not awaited, so the method returns at once while the dialog and the
            // server work continue on the UI thread.
            Dispatcher.UIThread.InvokeAsync(async () =>
            {
                string message = "";

                // The question names the selected team in team mode and the selected entrant
                // otherwise.
                if (FormCompetition.TeamCompetition)
                {
                    message = "Willst du die Ergebnisse des Teams '" + SelectedTeam.Name + "' zurücksetzen?";
                }
                else
                {
                    message = "Willst du die Ergebnisse des Teilnehmers '" + SelectedMember.Member.FullName + "' zurücksetzen?";
                }

                // Only a Yes answer goes on; any other answer leaves the result untouched.
                if (await ShowMessageBoxQuestion("Teilnehmer zurücksetzen", message) == MessageResult.Yes)
                {
                    MainModel.ShowLoading = true;

                    // IsNewObject decides between a local rebuild and a delete on the server.
                    if (Result.IsNewObject)
                    {
                        // nur neu ohne Speichervorgang geladen, braucht nichts entfernt werden
                        // das Ergebnis neu aus den Membern holen, um dieses auf den Ausgangszustand zu setzen
                        await LoadResult(true);
                        UpdateEvaluation();
                    }
                    else
                    {
                        // auf dem Server entfernen
                        // danach aus dem FormCompetition 

                        if (await Client.DeleteCompetitionResult(Result.ID))
                        {
                            // These steps run only when the delete reports true; on failure
                            // everything stays in place and the error adds Client.LastError.
                            if (Result.TeamID.HasValue)
                            {
                                var team = _teams.Where(a => a.ID == Result.TeamID.Value).FirstOrDefault();
                                if (team != null)
                                {
                                    team.HasResult = false;
                                    team.Disqualified = false;
                                }
                            }
                            else if (Result.MemberID.HasValue)
                            {
                                var member = _members.Where(a => a.MemberID == Result.MemberID.Value).FirstOrDefault();
                                if (member != null)
                                {
                                    member.HasResult = false;
                                    member.Disqualified = false;
                                }
                            }
                            // It is removed locally, and its pending edits dropped, before
                            // LoadResult(false). LoadResult then finds no stored result and
                            // creates a fresh empty one.
                            FormCompetition.Results.Remove(Result);
                            changedResults.Clear();

                            await LoadResult(false);
                            UpdateEvaluation();
                        }
                        else
                        {
                            await ShowMessageBoxError("Teilnehmer zurücksetzen", "Der Teilnehmer konnte nicht zurückgesetzt werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                        }
                    }

                    // Turned off on both the rebuild path and the delete path, including after a
                    // failed delete.
                    MainModel.ShowLoading = false;
                }
            });
        }

        public ICommand NextMemberCommand => new RelayCommand(NextMemberAction);

        /// <summary>
        /// With nothing selected it is true whenever the view has items, because NextMemberAction
        /// then picks the first. Example: with 5 teams and the fourth selected, 3 + 1 &lt; 5 is
        /// true; with the fifth selected it is false. A selection missing from the view gives -1 +
        /// 1 &lt; count, which is also true.
        /// </summary>
        public bool CanNextMember
        {
            get
            {
                if (FormCompetition != null)
                {
                    if (FormCompetition.TeamCompetition)
                    {
                        return FilteredTeams.Count > 0 && (SelectedTeam == null || FilteredTeams.IndexOf(SelectedTeam) + 1 < FilteredTeams.Count);
                    }
                    else
                    {
                        return FilteredMembers.Count > 0 && (SelectedMember == null || FilteredMembers.IndexOf(SelectedMember) + 1 < FilteredMembers.Count);
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Each new selection goes through its setter, so the previous result is saved and the next
        /// one loaded. A selection no longer in the view starts again at the first item.
        /// </summary>
        public void NextMemberAction()
        {
            if (!CanNextMember)
            {
                return;
            }

            if (FormCompetition.TeamCompetition)
            {
                if (SelectedTeam != null)
                {
                    var idx = FilteredTeams.IndexOf(SelectedTeam);
                    if (idx > -1)
                    {
                        idx++;
                        if (idx < FilteredTeams.Count)
                        {
                            // Nothing wraps around: past the last item idx reaches Count and the
                            // selection stays.
                            SelectedTeam = FilteredTeams[idx];
                        }
                    }
                    else
                    {
                        SelectedTeam = FilteredTeams.FirstOrDefault();
                    }
                }
                else
                {
                    SelectedTeam = FilteredTeams.FirstOrDefault();
                }
            }
            else
            {
                if (SelectedMember != null)
                {
                    var idx = FilteredMembers.IndexOf(SelectedMember);
                    if (idx > -1)
                    {
                        idx++;
                        if (idx < FilteredMembers.Count)
                        {
                            SelectedMember = FilteredMembers[idx];
                        }
                    }
                    else
                    {
                        SelectedMember = FilteredMembers.FirstOrDefault();
                    }
                }
                else
                {
                    SelectedMember = FilteredMembers.FirstOrDefault();
                }
            }
        }

        public ICommand PreviousMemberCommand => new RelayCommand(PreviousMemberAction);

        /// <summary>
        /// True with no selection. A selection missing from the view gives -1 and disables it, as
        /// does the first item.
        /// </summary>
        public bool CanPreviousMember
        {
            get
            {
                if (FormCompetition != null)
                {
                    if (FormCompetition.TeamCompetition)
                    {
                        return FilteredTeams.Count > 0 && (SelectedTeam == null || FilteredTeams.IndexOf(SelectedTeam) > 0);
                    }
                    else
                    {
                        return FilteredMembers.Count > 0 && (SelectedMember == null || FilteredMembers.IndexOf(SelectedMember) > 0);
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Mirrors NextMemberAction one position back. With no selection it also picks the first
        /// item, not the last.
        /// </summary>
        public void PreviousMemberAction()
        {
            if (!CanPreviousMember)
            {
                return;
            }

            if (FormCompetition.TeamCompetition)
            {
                if (SelectedTeam != null)
                {
                    var idx = FilteredTeams.IndexOf(SelectedTeam);
                    if (idx > -1)
                    {
                        idx--;
                        if (idx >= 0)
                        {
                            SelectedTeam = FilteredTeams[idx];
                        }
                    }
                    else
                    {
                        SelectedTeam = FilteredTeams.FirstOrDefault();
                    }
                }
                else
                {
                    SelectedTeam = FilteredTeams.FirstOrDefault();
                }
            }
            else
            {
                if (SelectedMember != null)
                {
                    var idx = FilteredMembers.IndexOf(SelectedMember);
                    if (idx > -1)
                    {
                        idx--;
                        if (idx >= 0)
                        {
                            SelectedMember = FilteredMembers[idx];
                        }
                    }
                    else
                    {
                        SelectedMember = FilteredMembers.FirstOrDefault();
                    }
                }
                else
                {
                    SelectedMember = FilteredMembers.FirstOrDefault();
                }
            }
        }

        public ICommand FinishCommand => new RelayCommand(FinishAction);

        /// <summary>
        /// Needs only a loaded competition and the right to write competitions, not results.
        /// </summary>
        public bool CanFinish
        {
            get
            {
                if (FormCompetition != null && Rights.CanWriteCompetition)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// After confirmation it saves pending edits and asks the server to create the evaluation.
        /// It then fetches the competition again, marks it finished and updates it. Only when every
        /// step succeeds does it switch to competition selection and reload that list. The dialog
        /// runs queued on the UI thread, so the method returns at once.
        /// </summary>
        public void FinishAction()
        {
            if (!CanFinish)
            {
                return;
            }

            Dispatcher.UIThread.InvokeAsync(async () =>
            {
                if (await ShowMessageBoxQuestion("Prüfung abschließen", "Möchtest du die Prüfung '" + FormCompetition.Name + "' abschließen?\r\nDamit sind keine Änderungen mehr möglich.") == MessageResult.Yes)
                {
                    // The entrant still on screen is saved first, so the evaluation counts it.
                    await SaveAction();
                    // CreateCompetitionEvaluation reports success as a bool; only true continues.
                    if (await Client.CreateCompetitionEvaluation(FormCompetition.ID))
                    {
                        // The competition is fetched again instead of reusing FormCompetition, and
                        // only IsFinished is changed on that copy before UpdateCompetition.
                        var compN = await Client.GetCompetition(FormCompetition.ID);
                        if (compN != null)
                        {
                            compN.IsFinished = true;
                            compN = await Client.UpdateCompetition(compN);
                            if (compN != null)
                            {
                                // The selection screen's data is reloaded so that its list is
                                // fetched again.
                                MainModel.CurrentView = CupViews.SelectContest;
                                MainModel.SelectContestModel.LoadData();
                                return;
                            }
                        }
                    }
                    // Reached after any false or null reply in the chain above, because the
                    // success path returns early.
                    await ShowMessageBoxError("Prüfung abschließen", "Die Prüfung konnte nicht abgeschlossen werden.");
                }
            });
        }

        #endregion
    }
}
