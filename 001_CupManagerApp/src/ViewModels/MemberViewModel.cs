using CupClient;
using CupObjects;

namespace CupManagerApp.ViewModels
{
    /// <summary>
    /// Create or edit form for a member's master data; save is allowed only with first and last
    /// name.
    /// </summary>
    public class MemberViewModel : FormViewModelBase<Member>
    {
        public override bool CanSave => FormItem != null && !string.IsNullOrWhiteSpace(FormItem.FirstName) && !string.IsNullOrWhiteSpace(FormItem.Name);

        public override async void SaveAction()
        {
            if (!CanSave)
            {
                await ShowMessageBoxError("Teilnehmer speichern", "Bitte Vorname und Nachname eingeben.");
                return;
            }
            MainModel.ShowLoading = true;

            var msg = FormItem.IsNewObject ? await Client.CreateMember(FormItem) : await Client.UpdateMember(FormItem);
            if (msg != null)
            {
                // On success the form is cleared and the member list reloaded so it shows the
                // server's data.
                FormItem = null;
                MainModel.CurrentView = PreviousView;
                MainModel.MemberManagementModel.LoadData();
            }
            else
            {
                await ShowMessageBoxError("Teilnehmer speichern", "Der Teilnehmer konnte nicht gespeichert werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
            }
            MainModel.ShowLoading = false;
        }
    }
}
