using CupClient;
using CupObjects;

namespace CupManagerApp.ViewModels
{
    /// <summary>
    /// Create or edit form for an age class; save is allowed only with a non-empty name.
    /// </summary>
    public class AgeClassesViewModel : FormViewModelBase<AgeClass>
    {
        public override bool CanSave => FormItem != null && !string.IsNullOrWhiteSpace(FormItem.Name);

        public override async void SaveAction()
        {
            if (!CanSave)
            {
                await ShowMessageBoxError("Altersklasse speichern", "Bitte einen Namen eingeben.");
                return;
            }
            MainModel.ShowLoading = true;

            var msg = FormItem.IsNewObject ? await Client.CreateAgeClass(FormItem) : await Client.UpdateAgeClass(FormItem);
            if (msg != null)
            {
                // The form is cleared, the list reloaded and the shared age classes follow.
                FormItem = null;
                MainModel.CurrentView = PreviousView;
                MainModel.AgeClassesManagementModel.LoadData();
                await MainModel.LoadAgeClasses(null);
            }
            else
            {
                await ShowMessageBoxError("Altersklasse speichern", "Die Altersklasse konnte nicht gespeichert werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
            }
            MainModel.ShowLoading = false;
        }
    }
}
