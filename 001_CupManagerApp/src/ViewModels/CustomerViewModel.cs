/*
 * Backs the customer form: it watches the current form item so CanSave follows edits, and saves
 * through the client by creating or updating depending on IsNewObject. On success the form is
 * cleared and the view returns to the customer list, which is reloaded; on failure an error is
 * shown and the form stays open.
 */
using CupClient;
using CupObjects;

namespace CupManagerApp.ViewModels
{
    public class CustomerViewModel : FormViewModelBase<Customer>
    {
        /// <summary>
        /// The PropertyChanged subscription moves from the old item to the new one, so only the
        /// customer on the form raises CanSave updates; without the removal a replaced customer
        /// would keep raising them.
        /// </summary>
        protected override void FormItemChanged(Customer? oldItem, Customer? newItem)
        {
            if(oldItem != null)
            {
                oldItem.PropertyChanged -= FormItem_PropertyChanged;
            }
            if(newItem != null)
            {
                newItem.PropertyChanged += FormItem_PropertyChanged;
            }
        }

        private void FormItem_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("CanSave");
        }

        /// <summary>
        /// Only a non-blank name is required, yet every property change on the item re-raises this,
        /// not only changes to Name.
        /// </summary>
        public override bool CanSave => FormItem != null && !string.IsNullOrWhiteSpace(FormItem.Name);

        public override async void SaveAction()
        {
            if (!CanSave)
            {
                return;
            }
            MainModel.ShowLoading = true;

            if (FormItem!.IsNewObject)
            {
                var msg = await Client.CreateCustomer(FormItem);
                if(msg != null)
                {
                    // On success the form is cleared and the customer list reloaded so it shows
                    // the server's data; the reload shows the loading indicator until the list is
                    // filled and then turns it off itself.
                    FormItem = null;
                    MainModel.CurrentView = PreviousView;
                    MainModel.CustomerManagementModel!.LoadData();
                    // Returning here skips the ShowLoading reset at the end, which therefore runs
                    // only after a failed save.
                    return;
                }
                else
                {
                    await ShowMessageBoxError("Kunde anlegen", "Der neue Kunde konnte nicht gespeichert werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                }
            }
            else
            {
                var msg = await Client.UpdateCustomer(FormItem);
                if (msg != null)
                {
                    FormItem = null;
                    MainModel.CurrentView = PreviousView;
                    MainModel.CustomerManagementModel!.LoadData();
                    return;
                }
                else
                {
                    await ShowMessageBoxError("Kunde speichern", "Der Kunde konnte nicht gespeichert werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                }
            }
            MainModel.ShowLoading = false;
        }
    }
}
