/*
 * Backs the age class list. LoadData fills DataList from the client, and DataFilter matches the
 * search text against name and description. Add and edit hand a form item to the shared
 * AgeClassesModel, store the current view as its PreviousView and then switch CurrentView. Delete
 * asks first and removes on the server. After a successful delete the shared MainModel.AgeClasses
 * are reloaded.
 */
using System;
using Avalonia.Threading;
using CupClient;
using CupManagerApp.Views;
using CupObjects;

namespace CupManagerApp.ViewModels
{
    /// <summary>
    /// Searchable list of age classes with add, edit and delete; changes also reload the shared
    /// MainModel.AgeClasses.
    /// </summary>
    public class AgeClassesManagementViewModel : ListViewModelBase<AgeClass>
    {
        protected override bool DataFilter(AgeClass item)
        {
            if (!String.IsNullOrWhiteSpace(SearchText))
            {
                // Name and description are joined with a space and searched as one text.
                string search = item.Name + " " + item.Description;
                if (!FilterObservableCollection<AgeClass>.SearchCompare(SearchText, search))
                {
                    return false;
                }
            }
            return true;
        }

        public override async void LoadData()
        {
            MainModel.ShowLoading = true;

            // The list is cleared before the await, so it is empty while loading and stays empty
            // if the load fails.
            DataList.Clear();
            // LargeUpdate is set around the bulk adds and reset after both success and failure.
            DataList.LargeUpdate = true;
            var list = await Client.GetAgeClasses(null);
            if (list != null)
            {
                foreach (var item in list)
                {
                    DataList.Add(item);
                }
            }
            else
            {
                // Client.LastError is added on its own line only when it has text.
                await ShowMessageBoxError("Altersklassen laden", "Die Altersklassen konnten nicht geladen werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
            }
            DataList.LargeUpdate = false;
            MainModel.ShowLoading = false;
        }

        public override void AddItemAction()
        {
            if (!CanAddItem)
            {
                return;
            }
            // The new age class starts with the current user's customer, like new users and groups.
            MainModelS.AgeClassesModel.FormItem = new AgeClass { CustomerID = CurrentUser.CustomerID ?? 0 };
            MainModelS.AgeClassesModel.PreviousView = MainModelS.CurrentView;
            MainModelS.CurrentView = CupViews.AgeClasses;
        }

        public override void EditItemAction()
        {
            if (!CanEditItem)
            {
                return;
            }
            // The form gets a new object built from the selection, so the listed object is not the
            // form item itself.
            MainModelS.AgeClassesModel.FormItem = new AgeClass(SelectedItem);
            MainModelS.AgeClassesModel.PreviousView = MainModelS.CurrentView;
            MainModelS.CurrentView = CupViews.AgeClasses;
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
            // The confirm-and-delete runs on the UI thread; this method returns without waiting
            // for it.
            Dispatcher.UIThread.InvokeAsync(async () =>
            {
                if (await ShowMessageBoxQuestion("Altersklasse löschen", "Willst du die Altersklasse '" + item.Name + "' löschen?") == MessageResult.Yes)
                {
                    MainModel.ShowLoading = true;
                    if (await Client.DeleteAgeClass(item.ID))
                    {
                        DataList.Remove(item);
                        SelectedItem = null;
                        // The shared age classes are reloaded so MainModel's list drops the
                        // deleted one as well.
                        await MainModel.LoadAgeClasses(null);
                    }
                    else
                    {
                        await ShowMessageBoxError("Altersklasse löschen", "Die Altersklasse konnte nicht gelöscht werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                    }
                    MainModel.ShowLoading = false;
                }
            });
        }
    }
}
