/*
 * Backs the member list. LoadData replaces DataList with the server's members and clears the
 * selection, and DataFilter searches email, name, city, club and birth date. Add and edit hand a
 * new or copied Member to the shared MemberModel form, store the current view as its PreviousView
 * and switch CurrentView. Delete asks first and then removes on the server. Enable and disable
 * send a copy with the changed flag and put the returned member into the list; CanEnableMember and
 * CanDisableMember gate them and are refreshed with the menu.
 */
using System;
using System.Windows.Input;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.Input;
using CupClient;
using CupManagerApp.Views;
using CupObjects;

namespace CupManagerApp.ViewModels
{
    /// <summary>
    /// Searchable list of the member master data with add, edit, enable, disable and delete.
    /// </summary>
    public class MemberManagementViewModel : ListViewModelBase<Member>
    {
        protected override bool DataFilter(Member item)
        {
            if (!String.IsNullOrWhiteSpace(SearchText))
            {
                // The birth date is formatted as day.month.year with leading zeros, so a search
                // for that text form of the date can match it.
                string search = item.Email + " " + item.FullName + " " + item.City + " " + item.Club + " " + item.Birth.ToString("dd.MM.yyyy");
                if (!FilterObservableCollection<Member>.SearchCompare(SearchText, search))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The enable and disable flags depend on SelectedItem, so they are announced again
        /// whenever the menu state is updated.
        /// </summary>
        protected override void UpdateMenu()
        {
            base.UpdateMenu();
            OnPropertyChanged(nameof(CanDisableMember));
            OnPropertyChanged(nameof(CanEnableMember));
        }

        public override async void LoadData()
        {
            MainModel.ShowLoading = true;

            DataList.Clear();
            // The selection is cleared because it would point at a member that is no longer
            // listed.
            SelectedItem = null;
            DataList.LargeUpdate = true;
            var list = await Client.GetMembers(null);
            if (list != null)
            {
                foreach (var item in list)
                {
                    DataList.Add(item);
                }
            }
            else
            {
                await ShowMessageBoxError("Teilnehmer laden", "Die Teilnehmerliste konnte nicht geladen werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
            }
            // LargeUpdate is reset after both success and failure of the load.
            DataList.LargeUpdate = false;
            MainModel.ShowLoading = false;
        }

        public override void AddItemAction()
        {
            if (!CanAddItem)
            {
                return;
            }
            // A new Member starts empty; its save then goes through CreateMember in the form.
            MainModelS.MemberModel.FormItem = new Member();
            MainModelS.MemberModel.PreviousView = MainModelS.CurrentView;
            MainModelS.CurrentView = CupViews.Member;
        }

        public override void EditItemAction()
        {
            if (!CanEditItem)
            {
                return;
            }
            // The form gets a new object built from the selection, so the listed member is not the
            // form item itself.
            MainModelS.MemberModel.FormItem = new Member(SelectedItem);
            MainModelS.MemberModel.PreviousView = MainModelS.CurrentView;
            MainModelS.CurrentView = CupViews.Member;
        }

        public override void DeleteItemAction()
        {
            if (!CanDeleteItem)
            {
                return;
            }
            // The selection is captured first, because SelectedItem can change while the question
            // is open.
            var item = SelectedItem;
            Dispatcher.UIThread.InvokeAsync(async () =>
            {
                if (await ShowMessageBoxQuestion("Teilnehmer löschen", "Willst du den Teilnehmer '" + item.FullName + "' löschen?") == MessageResult.Yes)
                {
                    MainModel.ShowLoading = true;
                    if (await Client.DeleteMember(item.ID))
                    {
                        DataList.Remove(item);
                        SelectedItem = null;
                    }
                    else
                    {
                        await ShowMessageBoxError("Teilnehmer löschen", "Der Teilnehmer konnte nicht gelöscht werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                    }
                    MainModel.ShowLoading = false;
                }
            });
        }

        public ICommand DisableMemberCommand
        {
            get { return new RelayCommand(() => SetDisabled(true)); }
        }

        /// <summary>
        /// Only an active member can be disabled, and no selection allows neither action.
        /// </summary>
        public bool CanDisableMember => SelectedItem != null && !SelectedItem.Disable;

        public ICommand EnableMemberCommand
        {
            get { return new RelayCommand(() => SetDisabled(false)); }
        }

        public bool CanEnableMember => SelectedItem != null && SelectedItem.Disable;

        /// <summary>
        /// Sends a copy with the new state and puts the server's version in place of the listed
        /// member, so a rejected change leaves the list unchanged.
        /// </summary>
        public async void SetDisabled(bool disable)
        {
            // disable true checks CanDisableMember, false checks CanEnableMember, so a member
            // already in the requested state is not sent.
            if (disable ? !CanDisableMember : !CanEnableMember)
            {
                return;
            }
            MainModel.ShowLoading = true;

            var item = SelectedItem;
            // The listed member is left untouched until the server answers.
            Member workMember = new Member(item);
            workMember.Disable = disable;
            var updated = await Client.UpdateMember(workMember);
            if (updated != null)
            {
                // The returned member replaces the old one at the same index, keeping its place in
                // the list, and is then selected so the flags follow its new state.
                DataList[DataList.IndexOf(item)] = updated;
                SelectedItem = updated;
            }
            else
            {
                await ShowMessageBoxError(disable ? "Teilnehmer deaktivieren" : "Teilnehmer aktivieren", "Der Teilnehmer konnte nicht gespeichert werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
            }
            MainModel.ShowLoading = false;
        }
    }
}
