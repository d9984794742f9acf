/*
 * Lists the members of the current cup, filters them by a free-text search and keeps two pairs of
 * totals, competition counts and fees, for the whole list and for the filtered view. LoadData
 * fetches the cup from the client and fills DataList. Adding goes through the member selection
 * view, whose MembersSelected event hands back the chosen members, and each is created on the
 * server in turn. Editing hands a new CupMember built from the selection to the shared cup member
 * form, while deleting asks first and removes on the server before removing locally. The totals
 * are computed on each read and refreshed by the collection handlers wired in the constructor.
 */
using Avalonia.Threading;
using CupClient;
using CupManagerApp.Views;
using CupObjects;
using System.Collections.Specialized;

namespace CupManagerApp.ViewModels
{
    public class CupMemberManagementViewModel: ListViewModelBase<CupMember>
    {

        #region Members

        #region SumFilteredCompetitions

        /// <summary>
        /// Computed fresh on each read over the items that pass DataFilter, so an empty filter
        /// result gives 0; bindings learn of changes only through the FilteredList handler below.
        /// </summary>
        public int SumFilteredCompetitons => FilteredList.Sum(a => a.CompetitionCount);

        public double FeeSumFilteredCompetitons => FilteredList.Sum(a => a.TotalFee);

        #endregion SumFilteredCompetitions

        #region Sum

        /// <summary>
        /// Same totals over the whole unfiltered DataList; three members with 2, 0 and 5
        /// competitions give 7.
        /// </summary>
        public int SumCompetitons => DataList.Sum(a => a.CompetitionCount);

        public double FeeSumCompetitons => DataList.Sum(a => a.TotalFee);

        #endregion Sum

        #endregion

        #region Update List

        protected override void UpdateMenu()
        {
            base.UpdateMenu();
        }
        #endregion

        #region Constructor

        public CupMemberManagementViewModel() : base()
        {
            // Both handlers only raise change notifications for the sums; without them, bound
            // totals would keep the values read when the view first bound.
            DataList.CollectionChanged += _MemberList_CollectionChanged;
            FilteredList.CollectionChanged += _filteredMembers_CollectionChanged;
        }

        private void _filteredMembers_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(nameof(SumFilteredCompetitons));
            OnPropertyChanged(nameof(FeeSumFilteredCompetitons));
        }

        private void _MemberList_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(nameof(SumCompetitons));
            OnPropertyChanged(nameof(FeeSumCompetitons));
        }
        #endregion

        #region Filtered Items
        /// <summary>
        /// Blank search text lets every member through; otherwise the text is matched against one
        /// string joining email, full name, start number (empty when there is none) and birth date
        /// as dd.MM.yyyy, so a term can hit any of them.
        /// </summary>
        protected override bool DataFilter(CupMember member)
        {
            if (!string.IsNullOrWhiteSpace(SearchText))
            {
                string search = member.Member.Email + " " + member.Member.FullName + " " + (member.StartNumber.HasValue ? member.StartNumber.Value.ToString() : "") + " " + member.Member.Birth.ToString("dd.MM.yyyy");
                if (!FilterObservableCollection<CupMember>.SearchCompare(SearchText, search))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region LoadData
        public override async void LoadData()
        {
            // The list and selection are reset before the await, so the view shows an empty list
            // while loading and a failed load leaves it empty.
            DataList.Clear();
            SelectedItem = null;
            MainModel.ShowLoading = true;

            var cup = await Client.GetCup(MainModel.CurrentCup!.ID);
            if(cup != null)
            {
                DataList.AddRangeFast(cup.Members);
            }
            else
            {
                await ShowMessageBoxError("Teilnehmer laden", "Die Teilnehmer konnten nicht geladen werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
            }

            MainModel.ShowLoading = false;
        }
        #endregion

        #region AddItem
        /// <summary>
        /// Adding needs only cup write rights; unlike edit and delete it needs no selection.
        /// </summary>
        public override bool CanAddItem
        {
            get
            {
                return Rights.CanWriteCup;
            }
        }
        public override void AddItemAction()
        {
            if (!CanAddItem)
            {
                return;
            }
            // The IDs already in the cup are passed to the selection view's load; the handler is
            // attached after the view switch and removes itself when it fires.
            MainModel.SelectMemberModel.LoadData(DataList.Select(a => a.MemberID).ToList());
            MainModel.SelectMemberModel.PreviousView = MainModelS.CurrentView;
            MainModel.CurrentView = CupViews.SelectMember;
            MainModel.SelectMemberModel.MembersSelected += SelectMemberModel_MemberSelected;
        }

        /// <summary>
        /// It unsubscribes first so that a later AddItemAction, which subscribes again, does not
        /// make this handler run twice. Members already in DataList are skipped, and each new one
        /// is sent to the server one after another; only the object the server returns is added,
        /// and a failure shows an error for that member and goes on with the next.
        /// </summary>
        private async void SelectMemberModel_MemberSelected(List<Member> selectedMembers)
        {
            MainModel.SelectMemberModel.MembersSelected -= SelectMemberModel_MemberSelected;

            foreach (var member in selectedMembers)
            {
                if(!DataList.Select(a => a.MemberID).Contains(member.ID))
                { 
                    CupMember newMember = new CupMember();
                    newMember.MemberID = member.ID;
                    newMember.CupID = MainModel.CurrentCup!.ID;
                    newMember.Member = member;
                    // The join time is stored in UTC; the other fields copy the chosen member's
                    // data onto the new cup member.
                    newMember.JoinDate = DateTime.UtcNow;
                    newMember.Gender = member.Gender;
                    newMember.Name = member.Name;
                    newMember.FirstName = member.FirstName;
                    newMember.Club = member.Club;
                    newMember.Birth = member.Birth;
                    newMember.Handicap = member.HasHandicap;
                    var msg = await Client.AddCupMember(newMember);
                    if(msg != null) 
                    {
                        DataList.Add(msg);
                    }
                    else
                    {
                        await ShowMessageBoxError("Teilnehmer hinzufügen", "Der Teilnehmer '" + newMember.Member.FullName + "' konnten nicht hinzugefügt werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                    }
                }
            }
        }
        #endregion

        #region EditItem
        public override bool CanEditItem
        {
            get
            {
                return SelectedItem != null && Rights.CanWriteCup;
            }
        }
        public override void EditItemAction()
        {
            if (!CanEditItem)
            {
                return;
            }
            // The form gets a new CupMember built from the selection rather than the list
            // instance, and PreviousView lets it return to this list.
            MainModelS.CupMemberModel!.FormItem = new CupMember(SelectedItem);
            MainModelS.CupMemberModel.PreviousView = MainModelS.CurrentView;
            MainModelS.CurrentView = CupViews.CupMember;
        }
        #endregion

        #region DeleteItem
        public override bool CanDeleteItem
        {
            get
            {
                return SelectedItem != null && Rights.CanWriteCup;
            }
        }

        public override void DeleteItemAction()
        {
            if (!CanDeleteItem)
            {
                return;
            }
            // The confirmation and removal run in a delegate dispatched to the UI thread;
            // DeleteItemAction itself returns without waiting for them.
            Dispatcher.UIThread.InvokeAsync(async () =>
            {
                if (await ShowMessageBoxQuestion("Teilnehmer entfernen", "Möchtest du den Teilnehmer '" + SelectedItem!.FullName + "' entfernen?") == MessageResult.Yes)
                {
                    MainModel.ShowLoading = true;

                    // The member leaves the local list only after the server confirms, and the
                    // selection is cleared so no command acts on the removed member.
                    if (await Client.RemoveCupMember(SelectedItem.ID))
                    {
                        DataList.Remove(SelectedItem);
                        SelectedItem = null;
                    }
                    else
                    {
                        await ShowMessageBoxError("Teilnehmer entfernen", "Der Teilnehmer '" + SelectedItem!.FullName + "' konnten nicht entfernt werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                    }
                    MainModel.ShowLoading = false;
                }
            });
        }
        #endregion
    }
}
