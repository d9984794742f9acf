/*
 * Edits one user: the form user, a repeated password, and group membership split into two lists
 * built from MainModel.UserGroups. Setting FormUser raises notices for the dependent properties,
 * empties PasswordRepeat and rebuilds both lists through LoadGroups. The add and remove commands
 * move groups between the lists only locally. SaveAction writes the member group IDs into
 * FormUser.Groups and sends a create or update through Client, then clears the form, returns to
 * PreviousView and reloads the management lists. ChangePasswordAction opens a separate view, and
 * only for the user's own account.
 */
using CommunityToolkit.Mvvm.Input;
using CupManagerApp.Views;
using CupObjects;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace CupManagerApp.ViewModels
{
    public class UserViewModel : ViewModelBase
    {
        public UserViewModel()
        {
        }

        /// <summary>
        /// Null means no user is loaded; SaveAction clears it after a successful save.
        /// </summary>
        User _FormUser = null;
        public User FormUser
        {
            get { return _FormUser; }
            set
            {
                _FormUser = value;
                OnPropertyChanged("FormUser");

                OnPropertyChanged("CanSelectCustomer");
                OnPropertyChanged("CanChangePassword");
                OnPropertyChanged("SelectedCustomer");

                OnPropertyChanged("ShowAdmin");
                OnPropertyChanged("IsOwnUser");
                // Each form starts with an empty repetition, so none is left from an earlier user.
                PasswordRepeat = "";
                // LoadGroups does nothing for null, so clearing the form after a save leaves both
                // group lists as they were until the next user is set.
                LoadGroups();
            }
        }

        string _PasswordRepeat;
        public string PasswordRepeat
        {
            get { return _PasswordRepeat; }
            set
            {
                _PasswordRepeat = value;
                OnPropertyChanged("PasswordRepeat");
            }
        }

        /// <summary>
        /// Needs admin rights and a user other than the current one, so the admin option never
        /// appears on one's own account.
        /// </summary>
        public bool ShowAdmin
        {
            get
            {
                return Rights.IsAdmin && FormUser != null && FormUser.ID != CurrentUser.ID;
            }
        }

        public bool IsOwnUser
        {
            get
            {
                return FormUser != null && FormUser.ID == CurrentUser.ID;
            }
        }

        ObservableCollection<UserGroup> _Groups = new ObservableCollection<UserGroup>();
        public ObservableCollection<UserGroup> Groups
        {
            get { return _Groups; }
        }

        ObservableCollection<UserGroup> _SelectableGroups = new ObservableCollection<UserGroup>();
        public ObservableCollection<UserGroup> SelectableGroups
        {
            get { return _SelectableGroups; }
        }

        UserGroup? _selectedGroup = null;
        public UserGroup? SelectedGroup
        {
            get { return _selectedGroup; }
            set
            {
                _selectedGroup = value;
                OnPropertyChanged("SelectedGroup");
            }

        }

        UserGroup? _selectedAddGroup = null;
        public UserGroup? SelectedAddGroup
        {
            get { return _selectedAddGroup; }
            set
            {
                _selectedAddGroup = value;
                OnPropertyChanged("SelectedAddGroup");
            }

        }

        public bool CanSelectCustomer
        {
            get
            {
                return CurrentUser.CustomerID == null;
            }
        }

        /// <summary>
        /// The customer is resolved from FormUser.CustomerID on every read. The setter writes
        /// through FormUser, so a user must be loaded.
        /// </summary>
        public Customer? SelectedCustomer
        {
            get
            {
                if (FormUser != null)
                {
                    if (FormUser.CustomerID != null)
                    {
                        return MainModel.GetCustomer((int)FormUser.CustomerID);
                    }
                }
                return null;
            }
            set
            {
                FormUser.CustomerID = value == null ? null : value.ID;
                OnPropertyChanged("SelectedCustomer");
            }
        }

        /// <summary>
        /// Selections are reset first, so neither points at an entry about to be cleared. Each
        /// shared group goes into exactly one list, depending on whether its ID is in
        /// FormUser.Groups. Example: shared IDs 1, 2, 3 and FormUser.Groups [2] give Groups {2} and
        /// SelectableGroups {1, 3}. An ID in FormUser.Groups that is not in the shared list appears
        /// in neither list, so it is dropped when SaveAction rebuilds Groups.
        /// </summary>
        private void LoadGroups()
        {
            if (FormUser != null)
            {
                SelectedGroup = null;
                SelectedAddGroup = null;

                _Groups.Clear();
                _SelectableGroups.Clear();

                foreach (UserGroup ug in MainModel.UserGroups)
                {
                    if (FormUser.Groups.Contains(ug.ID))
                    {
                        _Groups.Add(ug);
                    }
                    else
                    {
                        _SelectableGroups.Add(ug);
                    }
                }
            }
        }

        public ICommand AddGroupCommand
        {
            get
            {
                return new RelayCommand(AddGroupAction);
            }
        }

        /// <summary>
        /// The selection is cleared before the group leaves its list. Nothing reaches FormUser
        /// until SaveAction copies the IDs over.
        /// </summary>
        void AddGroupAction()
        {
            if (SelectedAddGroup != null)
            {
                UserGroup ug = SelectedAddGroup;
                SelectedAddGroup = null;
                SelectableGroups.Remove(ug);
                Groups.Add(ug);
            }
        }

        public ICommand RemoveGroupCommand
        {
            get
            {
                return new RelayCommand(RemoveGroupAction);
            }
        }

        void RemoveGroupAction()
        {
            // The reverse of AddGroupAction: the group moves back to the selectable list, still
            // only locally.
            if (SelectedGroup != null)
            {
                UserGroup ug = SelectedGroup;
                SelectedGroup = null;
                Groups.Remove(ug);
                SelectableGroups.Add(ug);
            }
        }

        public ICommand SaveCommand
        {
            get
            {
                return new RelayCommand(SaveAction);
            }
        }

        /// <summary>
        /// A new user needs both a username and a password, repeated alike; an existing user needs
        /// only a username. Otherwise nothing is sent and the form stays open.
        /// </summary>
        public async void SaveAction()
        {
            MainModel.ShowLoading = true;

            if (FormUser.IsNewObject)
            {
                // For a new user, a blank username or password means nothing is sent.
                if (!string.IsNullOrWhiteSpace(FormUser.Password) && !string.IsNullOrWhiteSpace(FormUser.Username))
                {
                    if (FormUser.Password != PasswordRepeat)
                    {
                        await ShowMessageBoxError("Benutzer anlegen", "Das Passwort und die Wiederholung stimmen nicht überein.");
                        // This early return skips the reset at the end of the method, so the
                        // loading flag is cleared here.
                        MainModel.ShowLoading = false;
                        return;
                    }
                    // FormUser.Groups is replaced by the IDs of the member list, discarding
                    // whatever it held before.
                    FormUser.Groups = Groups.Select(a => a.ID).ToList();

                    if(CurrentUser.CustomerID != null)
                    {
                        FormUser.CustomerID = CurrentUser.CustomerID.Value;
                    }

                    User? newUser = await Client.CreateUser(FormUser);
                    if (newUser != null)
                    {
                        FormUser = null;
                        MainModel.CurrentView = PreviousView;
                        MainModel.UserManagementModel.LoadData();
                    }
                    else
                    {
                        await ShowMessageBoxError("Benutzer anlegen", "Der neue Benutzer konnte nicht gespeichert werden." + (string.IsNullOrWhiteSpace(Client.LastError) ? "" : "\r\n" + Client.LastError));
                    }
                }
            }
            else
            {
                // Updates check only the username; PasswordRepeat is not compared on this path.
                if (!string.IsNullOrWhiteSpace(FormUser.Username))
                {
                    FormUser.Groups = Groups.Select(a => a.ID).ToList();

                    User? newUser = await Client.UpdateUser(FormUser);
                    if (newUser != null)
                    {
                        FormUser = null;
                        MainModel.CurrentView = PreviousView;
                        MainModel.UserManagementModel.LoadData();
                    }
                    else
                    {
                        await ShowMessageBoxError("Benutzer speichern", "Der Benutzer konnte nicht gespeichert werden." + (string.IsNullOrWhiteSpace(Client.LastError) ? "" : "\r\n" + Client.LastError));
                    }
                }
            }

            MainModel.ShowLoading = false;

        }

        public ICommand ChangePasswordCommand
        {
            get
            {
                return new RelayCommand(ChangePasswordAction);
            }
        }

        public bool CanChangePassword
        {
            get
            {
                return IsOwnUser;
            }
        }

        public void ChangePasswordAction()
        {
            if (!CanChangePassword) return;
            // PreviousView is set to the user view, so leaving the password view returns to this
            // form.
            MainModel.ChangePasswordModel.LoadData();
            MainModel.ChangePasswordModel.PreviousView = CupViews.User;
            MainModel.CurrentView = CupViews.ChangePassword;
        }
    }
}
