/*
 * Holds a searchable list of the current cup's participants for picking one or more to hand back
 * to a caller. LoadData fetches the cup fresh and copies its members, minus an exclusion list,
 * into _members. FilteredMembers wraps _members with filterMember, so changing SearchText only
 * refreshes it. SelectAction passes the chosen list to the registered MembersSelected handler,
 * returns to PreviousView and resets search and selection.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CupObjects;

namespace CupManagerApp.ViewModels
{
    public class SelectCupMemberViewModel : ViewModelBase
    {
        private FilterObservableCollection<CupMember> _filteredMembers;
        private ObservableCollectionEx<CupMember> _members;

        public FilterObservableCollection<CupMember> FilteredMembers { get => _filteredMembers; }

        /// <summary>
        /// Null means nothing chosen; CanSelect also treats an empty list as no selection.
        /// </summary>
        List<CupMember> _selectedMembers = null;
        public List<CupMember> SelectedMembers
        {
            get { return _selectedMembers; }
            set 
            { 
                _selectedMembers = value;
                OnPropertyChanged("SelectedMembers");
                OnPropertyChanged("CanSelect");
            }
        }


        string _searchText = "";
        public string SearchText
        {
            get
            {
                return _searchText;
            }
            set
            {
                _searchText = value;
                OnPropertyChanged("SearchText");
                // Re-runs filterMember over _members with the new text.
                FilteredMembers.Refresh();
            }
                
        }
        public SelectCupMemberViewModel()
        {
            _members = new ObservableCollectionEx<CupMember>();
            // FilteredMembers is a filtered view over _members, so loading only has to fill
            // _members.
            _filteredMembers = new FilterObservableCollection<CupMember>(_members, filterMember);
        }

        public async Task LoadData(List<int> excludeList)
        {
            MainModel.ShowLoading = true;
            _members.Clear();
            var cup = await Client.GetCup(MainModel.CurrentCup.ID);
            if (cup != null)
            {
                // LargeUpdate brackets the bulk add.
                _members.LargeUpdate = true;
                foreach (var member in cup.Members)
                {
                    // Exclusion compares MemberID, the id of the underlying member, not an id of
                    // the cup entry.
                    if (!excludeList.Contains(member.MemberID))
                        _members.Add(member);
                }
                _members.LargeUpdate = false;
            }
            else
                await ShowMessageBoxError("Teilnehmer laden", "Die Teilnehmerliste konnte nicht geladen werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
            MainModel.ShowLoading = false;
        }

        private bool filterMember(CupMember member)
        {
            if (!string.IsNullOrWhiteSpace(_searchText))
            {
                // Searches one combined string, for example a full name, then age 34, start number
                // 12 and birth date 05.03.1990, giving "<name> 34 12 05.03.1990". A missing start
                // number leaves two spaces.
                string memberName = member.Member.FullName + " " + member.Member.Age.ToString() + " " + (member.StartNumber?.ToString() ?? "") + " " + member.Member.Birth.ToString("dd.MM.yyyy");
                if (!FilterObservableCollection<CupMember>.SearchCompare(_searchText, memberName))
                    return false;
            }

            return true;
        }

        public System.Windows.Input.ICommand SelectCommand { get => new RelayCommand(SelectAction); }
        public bool CanSelect { get => _selectedMembers != null && _selectedMembers.Count > 0; }

        public void SelectAction()
        {
            if (!CanSelect)
                return;

            // Called before the view switch and reset, so the handler still receives the list
            // chosen here.
            if (_membersSelected != null)
                _membersSelected(SelectedMembers);

            MainModelS.CurrentView = PreviousView;
            SearchText = "";
            SelectedMembers = null;
        }

        public event CupMembersSelectedHandler MembersSelected
        {
            // Adding replaces any earlier handler instead of combining, so only the last
            // subscriber is called.
            add { _membersSelected = value; }
            remove { _membersSelected -= value; }
        }

        private CupMembersSelectedHandler _membersSelected;

    }
}
