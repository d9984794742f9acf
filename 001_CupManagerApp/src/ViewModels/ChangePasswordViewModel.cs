using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using CupClient;

namespace CupManagerApp.ViewModels
{
    /// <summary>
    /// Changes the own password on the server: old password, new password and its repetition.
    /// Outside demo mode the stored config password follows a successful change.
    /// </summary>
    public class ChangePasswordViewModel : ViewModelBase
    {
        private string _oldPassword = "";
        public string OldPassword
        {
            get { return _oldPassword; }
            set
            {
                _oldPassword = value;
                OnPropertyChanged(nameof(OldPassword));
            }
        }

        private string _newPassword = "";
        public string NewPassword
        {
            get { return _newPassword; }
            set
            {
                _newPassword = value;
                OnPropertyChanged(nameof(NewPassword));
            }
        }

        private string _newPasswordRepeat = "";
        public string NewPasswordRepeat
        {
            get { return _newPasswordRepeat; }
            set
            {
                _newPasswordRepeat = value;
                OnPropertyChanged(nameof(NewPasswordRepeat));
            }
        }

        /// <summary>
        /// Empties the three fields, so no password stays in the form from an earlier change.
        /// </summary>
        public void LoadData()
        {
            OldPassword = "";
            NewPassword = "";
            NewPasswordRepeat = "";
        }

        public ICommand ChangePasswordCommand
        {
            get { return new RelayCommand(ChangePasswordAction); }
        }

        public async void ChangePasswordAction()
        {
            if (string.IsNullOrEmpty(NewPassword))
            {
                await ShowMessageBoxError("Passwort ändern", "Bitte ein neues Passwort eingeben.");
                return;
            }
            if (NewPassword != NewPasswordRepeat)
            {
                await ShowMessageBoxError("Passwort ändern", "Das neue Passwort und die Wiederholung stimmen nicht überein.");
                return;
            }
            MainModel.ShowLoading = true;

            // The server checks the old password; a wrong one comes back as a result of zero or
            // less.
            if (await Client.ChangePassword(OldPassword, NewPassword) > 0)
            {
                if (!MainModel.IsDemo)
                {
                    Config.PasswordText = NewPassword;
                    Config.SaveConfig();
                }
                // The user form this returns to holds the new password, so saving it keeps that one.
                if (MainModel.UserModel.IsOwnUser)
                {
                    MainModel.UserModel.FormUser.Password = NewPassword;
                }
                LoadData();
                MainModel.CurrentView = PreviousView;
            }
            else
            {
                await ShowMessageBoxError("Passwort ändern", "Das Passwort konnte nicht geändert werden. Bitte das alte Passwort prüfen." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
            }
            MainModel.ShowLoading = false;
        }
    }
}
