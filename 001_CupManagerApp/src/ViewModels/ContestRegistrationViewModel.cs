/*
 * Lists the current cup's members for registration, filtered by a search text and a toggle that
 * hides members already ready to start, and shows details and competition entries for the selected
 * member. Selecting a member loads its competition entries asynchronously. Changing the selection
 * saves the previous member when any of its properties changed, which a flag set from its
 * PropertyChanged event tracks. LoadData clears the selection, waits for that pending save, then
 * reloads the members and the cup's competitions. InfoText and NeedHeightValue match the entries
 * against those competitions by ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using CommunityToolkit.Mvvm.Input;
using CupManagerApp.ViewModels;
using CupObjects;

namespace CupManagerApp.ViewModels
{
    public class ContestRegistrationViewModel : ViewModelBase
    {
        private ObservableCollectionEx<CupMember> _members;
        private FilterObservableCollection<CupMember> _filteredMembers;
        private string _searchText = "";
        private CupMember _selectedMember = null;
        /// <summary>
        /// Starts true, so members with ReadyToStart set are hidden until the user turns the toggle
        /// off.
        /// </summary>
        private bool _ShowOnlyNotRegistered = true;
        /// <summary>
        /// Set by any property change of the selected member and cleared on each selection change
        /// and at the start of a save; SaveMember does nothing while it is false.
        /// </summary>
        private bool MemberChanged;
        /// <summary>
        /// Holds the last save started by the SelectedMember setter so LoadData can await it; it
        /// starts completed, so awaiting it before any save returns at once.
        /// </summary>
        private Task saving = Task.CompletedTask;

        public ObservableCollectionEx<CupMember> Members { get { return _members; } }
        public FilterObservableCollection<CupMember> FilteredMemebers { get { return _filteredMembers; } }

        public string SearchText
        {
            get
            {
                return _searchText;
            }
            set
            {
                _searchText = value;
                OnPropertyChanged(nameof(SearchText));
                // The field is assigned before Refresh, so the filter predicate reads the new text
                // when it re-runs over all members.
                _filteredMembers.Refresh();
            }
        }

        public bool ShowOnlyNotRegistered
        {
            get
            {
                return _ShowOnlyNotRegistered;
            }
            set
            {
                _ShowOnlyNotRegistered = value;
                OnPropertyChanged(nameof(ShowOnlyNotRegistered));
                _filteredMembers.Refresh();
            }
        }

        public CupMember SelectedMember
        {
            get
            {
                return _selectedMember;
            }
            set
            {
                // The outgoing member is unhooked first so its edits are no longer tracked.
                // SaveMember runs synchronously up to its first await, so it sends the outgoing
                // member before the field is reassigned below.
                if (_selectedMember != null)
                { 
                    _selectedMember.PropertyChanged -= _selectedMember_PropertyChanged;
                    saving = SaveMember();
                }
                _selectedMember = value;
                if (_selectedMember != null)
                { 
                    _selectedMember.PropertyChanged += _selectedMember_PropertyChanged;
                }
                // Starts the entry load without waiting; the entry list is cleared at once and
                // filled when the request returns.
                LoadCompetitionMembers();
                // Resets the flag so the newly selected member starts as unchanged and no edit
                // state carries over from the previous one.
                MemberChanged = false;
                OnPropertyChanged(nameof(SelectedMember));
            }
        }

        public bool NeedHeightValue
        {
            get
            {
                if (SelectedMember != null)
                {
                    // True when the selected member has at least one entry in a Height
                    // competition; it reads the list LoadCompetitionMembers last filled and finds
                    // each entry's competition by ID, as InfoText does, so entries without a loaded
                    // competition count as none.
                    return competitionMembers.Where(a => competitions.Any(c => c.ID == a.CompetitionID && c.CompetitionTypeEnum == CompetitionTypes.Height)).Count() > 0;
                }
                return false;
            }
        }

        /// <summary>
        /// Filled by LoadData, and by LoadCompetitionMembers for the entries; both are kept
        /// non-null because a null result is replaced by an empty list.
        /// </summary>
        private List<Competition> competitions = new List<Competition>();
        private List<CompetitionMember> competitionMembers = new List<CompetitionMember>();

        /// <summary>
        /// Until the request returns, InfoText and NeedHeightValue see an empty entry list; change
        /// notifications for both are raised only after a load for the current member.
        /// </summary>
        private async void LoadCompetitionMembers()
        {
            competitionMembers.Clear();
            if (SelectedMember != null)
            {
                CupMember member = SelectedMember;
                List<CompetitionMember> loaded = await Client.GetCompetitionsByMember(MainModel.CurrentCup.ID, member.MemberID);
                // A load that a later selection has overtaken is dropped, so the lists stay those
                // of the member selected now.
                if (member != SelectedMember)
                {
                    return;
                }
                competitionMembers = loaded;
                // A null result from the client is treated as a member with no entries.
                if (competitionMembers == null)
                { 
                    competitionMembers = new List<CompetitionMember>();
                }
                OnPropertyChanged(nameof(InfoText));
                OnPropertyChanged(nameof(NeedHeightValue));
            }
        }

        /// <summary>
        /// Sender and property name are ignored; any change marks the selected member as needing a
        /// save.
        /// </summary>
        private void _selectedMember_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            MemberChanged = true;
        }

        public string InfoText
        {
            get
            {
                if (SelectedMember != null)
                {
                    string text = "";
                    // A member without a start number shows "-".
                    text += "Startnummer: " + (SelectedMember.StartNumber.HasValue ? SelectedMember.StartNumber.Value.ToString() : "-") + "\r\n";
                    text += "Geburtsdatum: " + SelectedMember.Member.Birth.ToString("dd.MM.yyyy") + " (" + SelectedMember.Member.Age + ")\r\n";
                    text += "Geschlecht: " + (string)CupConverter.GenderToString.Convert(SelectedMember.Member.GenderType, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture) + "\r\n";
                    if (SelectedMember.Member.HasHandicap)
                    {
                        text += "Handicap: Ja" + "\r\n";
                    }
                    if (!string.IsNullOrWhiteSpace(SelectedMember.Member.Club))
                    {
                        text += "Verein: " + SelectedMember.Member.Club + "\r\n";
                    }
                    text += "E-Mail: " + SelectedMember.Member.Email + "\r\n";
                    text += "Adresse: " + SelectedMember.Member.FullAddress + "\r\n";
                    if (SelectedMember.Member.Guardian != "")
                        text += "Erziehungsberechtiger: " + SelectedMember.Member.Guardian + "\r\n";
                    // The count comes from the member's CompetitionCount, while the lines below
                    // come from the loaded entries and skip entries whose competition is not
                    // loaded, so the two can differ.
                    text += "Angemeldet zu " + SelectedMember.CompetitionCount.ToString() + " Prüfungen:\r\n";
                    foreach (CompetitionMember cm in competitionMembers)
                    {
                        // Each read of InfoText re-resolves and assigns Competition on every entry
                        // against the current competition list, leaving null when no ID matches.
                        cm.Competition = competitions.Where(a => a.ID == cm.CompetitionID).FirstOrDefault();
                        if (cm.Competition != null)
                        {
                            // "C" formats the fee as currency in the current culture.
                            text += " - " + cm.Competition.Name + "; Pferd: " + cm.HorseName + "; Gebühr: " + cm.Competition.EntryFee.ToString("C") + "\r\n";
                        }
                    }

                    return text;
                }
                return "";
            }
        }

        public ContestRegistrationViewModel()
        {
            _members = new ObservableCollectionEx<CupMember>();
            // The filtered view takes filter as its predicate and re-applies it on each Refresh.
            _filteredMembers = new FilterObservableCollection<CupMember>(_members, filter);
        }

        /// <summary>
        /// Disabled members are always hidden. When the toggle is on, members with ReadyToStart set
        /// are hidden too. A non-blank search text must match per SearchCompare.
        /// </summary>
        bool filter(CupMember member)
        {
            if (member.Member.Disable)
                return false;
            if (_ShowOnlyNotRegistered && member.ReadyToStart)
                return false;

            if (!string.IsNullOrWhiteSpace(_searchText))
            {
                // Search text is matched against full name, start number and birth date as
                // dd.MM.yyyy, space separated; without a start number the name and date are
                // separated by two spaces. The object cast gives both conditional branches one
                // type.
                string sourceText = member.Member.FullName + " " + (member.StartNumber.HasValue ? (object)member.StartNumber.Value : "") + " " + member.Member.Birth.ToString("dd.MM.yyyy");
                if (FilterObservableCollection<Member>.SearchCompare(_searchText, sourceText) == false)
                {
                    return false;
                }
            }
            return true;
        }

        public async void LoadData()
        {
            // Clearing the selection first runs the setter, which saves any pending edit; the
            // list is loaded once that save has ended.
            SelectedMember = null;
            await saving;

            _members.Clear();
            // The loading indicator stays on across both requests, including while the error box
            // is shown.
            MainModel.ShowLoading = true;

            Cup? cup = await Client.GetCup(MainModel.CurrentCup.ID);
            if (cup != null)
            {
                // On failure the member list stays empty, since it was cleared above.
                _members.AddRange(cup.Members);
            }
            else
            {
                await ShowMessageBoxError("Refresh", "Die Teilnehmerdaten konnten nicht neu geladen werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
            }
            // Competitions are reloaded even when the cup request failed.
            competitions = await Client.GetCompetitions(MainModel.CurrentCup.ID);
            if (competitions == null)
            { 
                competitions = new List<Competition>();
            }
            MainModel.ShowLoading = false;
        }

        public System.Windows.Input.ICommand RefreshCommand
        {
            // A new command is built on each read, with no CanExecute condition.
            get { return new RelayCommand(RefreshAction); }
        }

        public void RefreshAction()
        {
            LoadData();
        }

        public System.Windows.Input.ICommand SaveMemberCommand
        {
            // The Task returned by SaveMember is discarded, so the command does not wait for the
            // save to end.
            get { return new RelayCommand(() => SaveMember()); }
        }

        public bool CanSaveMember
        {
            // True whenever a member is selected; SaveMember itself also requires a pending
            // change.
            get { return SelectedMember != null; }
        }

        public async Task SaveMember()
        {
            if (MemberChanged && SelectedMember != null)
            {
                MainModel.ShowLoading = true;

                // Captured because the selection can change while the update request is pending.
                CupMember savedMember = SelectedMember;
                // Reset before the await, even when the save fails, so failed edits are not retried
                // on the next selection change unless the member is edited again, and edits to a
                // member selected meanwhile keep their flag.
                MemberChanged = false;
                var updatedMember = await Client.UpdateCupMember(SelectedMember);
                if (updatedMember != null)
                {
                    // The field is cleared directly, without the setter, so replacing the list
                    // item below does not trigger another save; the member is unhooked here, and a
                    // member selected since then stays selected.
                    if (_selectedMember == savedMember)
                    {
                        _selectedMember.PropertyChanged -= _selectedMember_PropertyChanged;
                        _selectedMember = null;
                        OnPropertyChanged(nameof(SelectedMember));
                    }
                    // Looked up by the saved instance; if the list was reloaded meanwhile, IndexOf
                    // gives -1 and nothing is replaced.
                    int index = _members.IndexOf(savedMember);
                    if (index >= 0)
                    {
                        _members[index] = updatedMember;
                    }
                }
                else
                {
                    await ShowMessageBoxError("Teilnehmer speichern", "Der Teilnehmer konnten nicht gespeichert werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                }
                // The indicator is switched off after both success and failure.
                MainModel.ShowLoading = false;
            }
        }
    }
}
