/*
 * Offers the same selection flow as the cup participant picker, but over all members from the
 * client. Disabled members and excluded IDs are dropped on load. The search text matches name, age
 * and birth date. The chosen members go to the registered MembersSelected handler before the view
 * returns to PreviousView.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CupObjects;

namespace CupManagerApp.ViewModels
{
    public class SelectMemberViewModel : ViewModelBase
    {
        private FilterObservableCollection<Member> _filteredMembers;
        private ObservableCollectionEx<Member> _members;
        /// <summary>
        /// Set from the view's selection; CanSelect requires it to be non-null and non-empty.
        /// </summary>
        List<Member> _selectedMembers = null;

        public FilterObservableCollection<Member> FilteredMembers { get => _filteredMembers; }
        public List<Member> SelectedMembers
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
                // Refresh re-applies filterMember to every loaded member, so typing never
                // refetches from the client.
                FilteredMembers.Refresh();
            }
                
        }
        public SelectMemberViewModel()
        {
            _members = new ObservableCollectionEx<Member>();
            _filteredMembers = new FilterObservableCollection<Member>(_members, filterMember);
        }

        public async Task LoadData(List<int> excludeList)
        {
            MainModel.ShowLoading = true;
            _members.Clear();
            // Loads the full member list from the client on every call; nothing is cached between
            // calls.
            var members = await Client.GetMembers();
            if (members != null)
            {
                _members.LargeUpdate = true;
                foreach (var member in members)
                {
                    // Skips members flagged Disable as well as those whose ID is in excludeList,
                    // so excludeList must not be null.
                    if (!member.Disable && !excludeList.Contains(member.ID))
                        _members.Add(member);
                }
                _members.LargeUpdate = false;
            }
            else
                await ShowMessageBoxError("Teilnehmer laden", "Die Teilnehmerliste konnte nicht geladen werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
            MainModel.ShowLoading = false;
        }

        private bool filterMember(Member member)
        {
            if (!string.IsNullOrWhiteSpace(_searchText))
            {
                // No start number here, unlike the cup participant search: text matches only name,
                // age and birth date as dd.MM.yyyy.
                string memberName = member.FullName + " " + member.Age.ToString() + " " + member.Birth.ToString("dd.MM.yyyy");
                if (!FilterObservableCollection<Member>.SearchCompare(_searchText, memberName))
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

            // Handler runs first; resetting SearchText afterwards refreshes the filter, and
            // clearing SelectedMembers turns CanSelect off.
            if (_membersSelected != null)
                _membersSelected(SelectedMembers);

            MainModelS.CurrentView = PreviousView;
            SearchText = "";
            SelectedMembers = null;
        }

        public event MembersSelectedHandler MembersSelected
        {
            // Subscribing overwrites the previous handler, so only one listener receives the
            // selection.
            add { _membersSelected = value; }
            remove { _membersSelected -= value; }
        }

        private MembersSelectedHandler _membersSelected;

    }
}
