/*
 * Lists the customers from the client, filters them by a search over contact email, name, contact
 * person and phone, and opens the shared customer form to add or edit one. LoadData clears the
 * list and refills it item by item with LargeUpdate set for the duration of the fill.
 */
using System;
using CupClient;
using CupManagerApp.Views;
using CupObjects;

namespace CupManagerApp.ViewModels
{
    public class CustomerManagementViewModel : ListViewModelBase<Customer>
    {
        /// <summary>
        /// Blank search text lets every customer through; otherwise the four fields are joined with
        /// spaces and matched together, so a term can hit any one of them.
        /// </summary>
        protected override bool DataFilter(Customer item)
        {
            if (!String.IsNullOrWhiteSpace(SearchText))
            {
                string search = item.ContactEmail + " " + item.Name + " " + item.ContactPerson + " " + item.ContactPhone;
                if (!FilterObservableCollection<Customer>.SearchCompare(SearchText, search))
                {
                    return false;
                }
            }
            return true;
        }

        public override async void LoadData()
        {
            MainModel.ShowLoading = true;

            DataList.Clear();
            // LargeUpdate is switched on after the clear and off only after the fill, on a failed
            // load as well.
            DataList.LargeUpdate = true;
            var list = await Client.GetCustomers();
            if (list != null)
            {
                foreach (var item in list)
                {
                    DataList.Add(item);
                }
            }
            else
            {
                await ShowMessageBoxError("Kunden laden", "Die Kundenliste konnte nicht geladen werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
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
            // Add and edit both reuse the customer form and differ only in the item they give it;
            // PreviousView brings the user back to this list after saving.
            MainModelS.CustomerModel!.FormItem = new Customer();
            MainModelS.CustomerModel.PreviousView = MainModelS.CurrentView;
            MainModelS.CurrentView = CupViews.Customer;
        }

        public override void EditItemAction()
        {
            if (!CanEditItem)
            {
                return;
            }
            // The form gets a new Customer built from the selection, so the list entry is not the
            // object bound to the form.
            MainModelS.CustomerModel!.FormItem = new Customer(SelectedItem);
            MainModelS.CustomerModel.PreviousView = MainModelS.CurrentView;
            MainModelS.CurrentView = CupViews.Customer;
        }

        public override void DeleteItemAction()
        {

        }
    }
}
