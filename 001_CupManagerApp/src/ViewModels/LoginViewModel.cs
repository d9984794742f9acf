/*
 * Drives the login screen. Credentials come either from the Username and Password fields, which
 * are preloaded from Config, or from a selected demo account. On success, Login copies the user,
 * session and rights from the server response into MainModel, loads base data and cup lists, and
 * switches to cup selection. On failure it shows a localized message.
 */
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using CupClient.User;
using CupManagerApp.Localization;
using CupObjects;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Input;

namespace CupManagerApp.ViewModels
{
    public class LoginViewModel : ViewModelBase
    {
        /// <summary>
        /// A built-in demo account with a text describing what that role can do, shown when demo
        /// mode is selected.
        /// </summary>
        public class DemoUser
        {
            public string Username { get; set; }
            public string Password { get; set; }
            public string InfoText { get; set; }
            public DemoUser(string username, string password, string infoText)
            {
                Username = username;
                Password = password;
                InfoText = infoText;
            }
        }
        private string _username = "";
        public string Username
        {
            get
            {
                return _username;
            }
            set
            {
                _username = value;
                OnPropertyChanged("Username");
                // CanLogin depends on this field, so its notification is raised too. The same
                // applies to Password, DemoMode and SelectedDemoUser.
                OnPropertyChanged("CanLogin");
            }
        }
        private string _password = "";
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
                OnPropertyChanged("Password");
                OnPropertyChanged("CanLogin");
            }
        }

        private bool _demoMode = false;
        public bool DemoMode
        {
            get
            {
                return _demoMode;
            }
            set
            {
                _demoMode = value;
                OnPropertyChanged("DemoMode");
                OnPropertyChanged("CanLogin");
            }
        }

        private string _ErrorMessage = "";

        /// <summary>
        /// Three demo accounts: administrator, judge and registration. The first one is preselected
        /// in the constructor.
        /// </summary>
        private List<DemoUser> demoUsers = new List<DemoUser>() 
        { 
            new DemoUser("demo_admin", "<DEMO_ADMIN_PASSWORD>", "Der Administrator Account kann alle Funktionen verwenden und kann als einziger Turnier und Prüfungsdaten ändern."),
            new DemoUser("demo_richter", "<DEMO_RICHTER_PASSWORD>", "Mit dem Richter Account können die Turnier Prüfungen durchgeführt werden."),
            new DemoUser("demo_anmeldung", "<DEMO_ANMELDUNG_PASSWORD>", "Der Anmeldungs Account dient zur Registrierung der Teilnehmer am Turniertag.")
        };

        public List<DemoUser> DemoUsers
        {
            get
            {
                return demoUsers;
            }
        }

        private DemoUser _selectedDemoUser = null;   
        public DemoUser SelectedDemoUser
        {
            get { return _selectedDemoUser; }
            set
            {
                _selectedDemoUser = value;
                OnPropertyChanged(nameof(SelectedDemoUser));
                OnPropertyChanged(nameof(CanLogin));
            }
        }

        public LoginViewModel() 
        { 
            // Backing fields are set directly, without change notifications, because bindings are
            // not yet attached during construction.
            _username = Config.Username;
            _password = Config.PasswordText;
            SelectedDemoUser = demoUsers.FirstOrDefault();
        }

        public void LoadData()
        {
            // Unlike the constructor, this goes through the setters, so bound fields and CanLogin
            // update after Config has changed.
            Username = Config.Username;
            Password = Config.PasswordText;
        }
        #region Commands
        public ICommand LoginCommand
        {
            get { return new RelayCommand(Login); }
        }

        public bool CanLogin
        {
            get
            {
                // Normal mode needs a non-blank username and password. Demo mode ignores those
                // fields and only needs a selected demo account.
                return (!DemoMode && !string.IsNullOrWhiteSpace(_username) && !string.IsNullOrWhiteSpace(_password)) || (DemoMode && SelectedDemoUser != null);
            }
        }
        public async void Login()
        {
            // Guards against the command firing even though CanLogin is false, because the
            // RelayCommand has no can-execute callback.
            if (!CanLogin)
                return;
            BlockUI = true;
            MainModel.ShowLoading = true;
            try
            {
                var userName = _username;
                var password = _password;
                if (DemoMode)
                {
                    userName = SelectedDemoUser.Username;
                    password = SelectedDemoUser.Password;
                    // The mode also decides which client is created before the login call. The
                    // demo account's credentials replace the typed ones.
                    CreateDemoClient();
                }
                else
                {
                    CreateClient();
                }

                var response = await Client.Login(userName, password);

                // A login counts as successful only when a response exists and its Result is
                // positive.
                if (response != null && response.Result > 0)
                {
                    // Only typed credentials are written to Config, so a demo login never
                    // overwrites the stored user.
                    if (!DemoMode)
                    {
                        Config.Username = _username;
                        Config.PasswordText = _password;
                        Config.SaveConfig();
                    }
                    MainModel.CurrentUser = response.User;
                    MainModel.SessionID = response.SessionID;
                    MainModel.Rights.MemberRights = (MemberRightsEnum)response.MemberRights;
                    MainModel.Rights.CompetitionRights = (CompetitionRightsEnum)response.CompetitionRights;
                    MainModel.Rights.CupRights = (CupRightsEnum)response.CupRights;
                    MainModel.Rights.FunctionalRights = (FunctionalRightsEnum)response.FunctionalRights;
                    MainModel.Rights.IsAdmin = response.IsAdmin;
                    // Super admin means an admin user with no CustomerID.
                    MainModel.Rights.IsSuperAdmin = response.IsAdmin && response.User.CustomerID == null;
                    // Base data is awaited before the cup list is loaded and the view switches to
                    // cup selection.
                    await MainModel.LoadBaseData();
                    MainModel.CupSelectModel.LoadCups();
                    MainModel.CurrentView = Views.CupViews.CupSelect;
                }
                else
                {
                    // The failure text is built from localized strings. It adds the server's error
                    // message when one is present, otherwise a hint to check the password.
                    var errorMessage = GetLL(nameof(EN.LoginView_LoginFailed));
                    if (response != null && !string.IsNullOrWhiteSpace(response.ErrorMessage))
                    {
                        errorMessage += "\r\n" + GetLL(nameof(EN.LoginView_LoginFailed_Server)) + " " + response.ErrorMessage;
                    }
                    else
                    {
                        errorMessage += "\r\n" + GetLL(nameof(EN.LoginView_LoginFailed_CheckPassword));
                    }
                    await ShowMessageBoxError(GetLL(nameof(EN.LoginView_LoginFailed_Caption)), errorMessage);
                }
            }
            catch (Exception error)
            {
                // Exceptions from client creation, the login call or data loading are traced in
                // full, and only their message is shown to the user.
                Trace.WriteLine(error.ToString());
                var errorMessage = GetLL(nameof(EN.LoginView_LoginFailed)) + "\r\n" + error.Message;
                await ShowMessageBoxError(GetLL(nameof(EN.LoginView_LoginFailed_Caption)), errorMessage);
            }
            // Both flags are reset after either the success or the failure path, so the UI is
            // usable again.
            BlockUI = false;
            MainModel.ShowLoading = false;
        }

        #endregion
    }
}
