/*
 * Lists users and user groups fetched from the server and offers commands to add, edit, delete,
 * enable and disable them. LoadData refills both lists. When the current user belongs to a
 * customer, it keeps only entries matching that customer. The user and group forms also call it
 * after a successful save. Add and edit commands prepare the form in MainModelS.UserModel or
 * MainModelS.UserGroupModel, store the current view as PreviousView and switch CurrentView. The
 * Can properties gate each command on the selection and on customer match, and UpdateMenu
 * re-raises them whenever a selection changes.
 */
using CommunityToolkit.Mvvm.Input;
using CupManagerApp.Views;
using CupObjects;
using System.Collections.Generic;
using System.Windows.Input;

namespace CupManagerApp.ViewModels
{
    public class UserManagementViewModel : ViewModelBase
    {
        public UserManagementViewModel()
        {
            // The two lists are created once and kept. LoadData clears and refills the same
            // instances, so bindings never need to be re-pointed.
            _userList = new ObservableCollectionEx<User>();
            _userGroupList = new ObservableCollectionEx<UserGroup>();
        }

        #region Userlist

        ObservableCollectionEx<User> _userList;

        public ObservableCollectionEx<User> UserList
        {
            get { return _userList; }
        }

        User? _selectedUser;
        public User? SelectedUser
        {
            get { return _selectedUser; }
            set
            {
                _selectedUser = value;
                OnPropertyChanged("SelectedUser");
                // Every command's availability depends on the selection, so all Can properties are
                // re-announced.
                UpdateMenu();
            }
        }

        #endregion

        #region Usergrouplist

        ObservableCollectionEx<UserGroup> _userGroupList;

        public ObservableCollectionEx<UserGroup> UserGroupList
        {
            get { return _userGroupList; }
        }

        UserGroup? _selectedUserGroup;
        public UserGroup? SelectedUserGroup
        {
            get { return _selectedUserGroup; }
            set
            {
                _selectedUserGroup = value;
                OnPropertyChanged("SelectedUserGroup");
                UpdateMenu();
            }
        }

        #endregion

        /// <summary>
        /// Raises change notices for all eight Can properties, including CanAddUser and
        /// CanAddUserGroup, which are constant true.
        /// </summary>
        private void UpdateMenu()
        {
            OnPropertyChanged("CanAddUser");
            OnPropertyChanged("CanAddUserGroup");
            OnPropertyChanged("CanDeleteUser");
            OnPropertyChanged("CanDeleteUserGroup");
            OnPropertyChanged("CanEditUser");
            OnPropertyChanged("CanEditUserGroup");
            OnPropertyChanged("CanEnableUser");
            OnPropertyChanged("CanDisableUser");
        }

        public async void LoadData()
        {
            MainModel.ShowLoading = true;

            // Both lists are emptied before fetching, so a failed request leaves that list empty
            // rather than stale.
            UserList.Clear();
            UserGroupList.Clear();

            // LargeUpdate stays set on both lists through all adds and the shared group reload,
            // and is cleared only near the end of the method.
            UserList.LargeUpdate = true;
            List<User>? users = await Client.GetUsers(null);
            if (users != null)
            {
                foreach (User user in users)
                {
                    // A customer-bound current user sees only users of the same customer, and
                    // users without a customer are skipped. For example, with current customer 3,
                    // users with 3 stay, and users with 5 or null are dropped. A current user
                    // without a customer sees everyone.
                    if (CurrentUser.CustomerID != null)
                    {
                        if (user.CustomerID == null) continue;
                        if (user.CustomerID != CurrentUser.CustomerID) continue;
                    }

                    UserList.Add(user);
                }
            }
            else
            {
                // After a failed user fetch the method still goes on to load the groups.
                await ShowMessageBoxError("Benutzerliste", "Die Benutzerliste konnte nicht geladen werden." + (string.IsNullOrWhiteSpace(Client.LastError) ? "" : "\r\n" + Client.LastError));
            }

            UserGroupList.LargeUpdate = true;
            List<UserGroup>? usergroups = await Client.GetUserGroups(null);
            if (usergroups != null)
            {
                foreach (UserGroup usergroup in usergroups)
                {
                    // Unlike users, groups without a customer are kept for a customer-bound user.
                    // With current customer 3, groups with null or 3 stay, and a group with 5 is
                    // dropped.
                    if (CurrentUser.CustomerID != null)
                    {
                        if (usergroup.CustomerID != null)
                        {
                            if (CurrentUser.CustomerID != usergroup.CustomerID) continue;
                        }
                    }

                    UserGroupList.Add(usergroup);
                }
            }
            else
            {
                await ShowMessageBoxError("Benutzergruppen", "Die Benutzergruppen konnte nicht geladen werden." + (string.IsNullOrWhiteSpace(Client.LastError) ? "" : "\r\n" + Client.LastError));
            }
            // The user form offers the groups of the shared list, so that list follows the changes.
            await MainModel.LoadUserGroups(null);

            // Cleared only after both fetches and the shared group reload have finished.
            UserList.LargeUpdate = false;
            UserGroupList.LargeUpdate = false;

            MainModel.ShowLoading = false;
        }

        #region Users

        public ICommand AddUserCommand
        {
            get
            {
                return new RelayCommand(AddUserAction);
            }
        }

        public bool CanAddUser
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The new user is preset with the current user's customer, which may be null. Assigning
        /// FormUser also makes the user form rebuild its group lists.
        /// </summary>
        public void AddUserAction()
        {
            if (CanAddUser == false) return;

            MainModelS.UserModel.FormUser = new User
            {
                CustomerID = CurrentUser.CustomerID
            };
            // PreviousView is stored so that saving in the user form can return to this view.
            MainModelS.UserModel.PreviousView = MainModelS.CurrentView;
            MainModelS.CurrentView = CupViews.User;
        }

        public ICommand EditUserCommand
        {
            get
            {
                return new RelayCommand(EditUserAction);
            }
        }

        /// <summary>
        /// Needs a selection. A current user without a customer may edit anyone. A customer-bound
        /// one may edit only users of the same customer, so users with no customer are not editable
        /// for them. Example: current 3 and selected 3 gives true; selected 5 or null gives false.
        /// </summary>
        public bool CanEditUser
        {
            get
            {
                if (SelectedUser != null)
                {
                    if(CurrentUser.CustomerID != null)
                    {
                        if(SelectedUser.CustomerID != null)
                        {
                            if(CurrentUser.CustomerID != null)
                            {
                                return SelectedUser.CustomerID.Value == CurrentUser.CustomerID.Value;
                            }

                        }

                        return false;
                    }

                    return true;
                }

                return false;
            }
        }

        public void EditUserAction()
        {
            if (CanEditUser == true)
            {
                // The form works on a copy, so the listed user stays unchanged until LoadData runs
                // after a save.
                MainModelS.UserModel.FormUser = new User(SelectedUser);
                MainModelS.UserModel.PreviousView = MainModelS.CurrentView;
                MainModelS.CurrentView = CupViews.User;
            }
        }

        public ICommand DeleteUserCommand
        {
            get
            {
                return new RelayCommand(DeleteUserAction);
            }
        }

        /// <summary>
        /// The same customer rule as for editing, plus the current user can never delete their own
        /// account.
        /// </summary>
        public bool CanDeleteUser
        {
            get
            {
                if(SelectedUser != null && SelectedUser.ID != CurrentUser.ID)
                {
                    if (CurrentUser.CustomerID != null)
                    {
                        if (SelectedUser.CustomerID != null)
                        {
                            if (CurrentUser.CustomerID != null)
                            {
                                return SelectedUser.CustomerID.Value == CurrentUser.CustomerID.Value;
                            }

                        }

                        return false;
                    }

                    return true;
                }

                return false;
            }
        }

        public void DeleteUserAction()
        {
            if (CanDeleteUser == false) return;

            // The confirmation and the server call run on the Avalonia UI thread. SelectedUser is
            // read again at each step inside the lambda.
            Avalonia.Threading.Dispatcher.UIThread.InvokeAsync(async () =>
            {
                MessageResult answer = await ShowMessageBoxQuestion("Benutzer löschen", "Willst du den Benutzer '" + SelectedUser.Username + "' löschen?");
                if (answer == MessageResult.Yes)
                {
                    MainModel.ShowLoading = true;

                    // The entry is removed from the list only when the server reports success; no
                    // full reload follows.
                    if (await Client.DeleteUser(SelectedUser.ID))
                    {
                        UserList.Remove(SelectedUser);
                    }
                    else
                    {
                        await ShowMessageBoxError("Benutzer löschen", "Der Benutzer konnte nicht gelöscht werden." + (string.IsNullOrWhiteSpace(Client.LastError) ? "" : "\r\n" + Client.LastError));
                    }

                    MainModel.ShowLoading = false;
                }
            });
        }

        public ICommand DisableUserCommand
        {
            get
            {
                return new RelayCommand(DisableUserAction);
            }
        }

        /// <summary>
        /// The customer and own-account rules match deletion, and the selected user must currently
        /// be enabled. CanEnableUser mirrors this for disabled users, so for an eligible selection
        /// exactly one of the two is true.
        /// </summary>
        public bool CanDisableUser
        {
            get
            {
                if(SelectedUser != null && SelectedUser.ID != CurrentUser.ID && SelectedUser.Disable == false)
                {
                    if (CurrentUser.CustomerID != null)
                    {
                        if (SelectedUser.CustomerID != null)
                        {
                            if (CurrentUser.CustomerID != null)
                            {
                                return SelectedUser.CustomerID.Value == CurrentUser.CustomerID.Value;
                            }

                        }

                        return false;
                    }

                    return true;
                }

                return false;
            }
        }

        public void DisableUserAction()
        {
            if (CanDisableUser == false) return;

            Avalonia.Threading.Dispatcher.UIThread.InvokeAsync(async () =>
            {
                MainModel.ShowLoading = true;

                // The change is made on a copy, so the listed user keeps its old state if the
                // update fails.
                User workUser = new User(SelectedUser);
                workUser.Disable = true;
                User? updatedUser = await Client.UpdateUser(workUser);
                if(updatedUser != null)
                {
                    // The user returned by the server replaces the old entry at the same position
                    // instead of reloading the list.
                    int index = UserList.IndexOf(SelectedUser);
                    UserList[index] = updatedUser;
                }
                else
                {
                    await ShowMessageBoxError("Benutzer deaktivieren", "Der Benutzer konnte nicht deaktiviert werden." + (string.IsNullOrWhiteSpace(Client.LastError) ? "" : "\r\n" + Client.LastError));
                }

                MainModel.ShowLoading = false;
            });
        }

        public ICommand EnableUserCommand
        {
            get
            {
                return new RelayCommand(EnableUserAction);
            }
        }

        /// <summary>
        /// Mirror of CanDisableUser: offered only for a selected, currently disabled user that is
        /// not the current user and passes the customer rule.
        /// </summary>
        public bool CanEnableUser
        {
            get
            {
                if(SelectedUser != null && SelectedUser.ID != CurrentUser.ID && SelectedUser.Disable == true)
                {
                    if (CurrentUser.CustomerID != null)
                    {
                        if (SelectedUser.CustomerID != null)
                        {
                            if (CurrentUser.CustomerID != null)
                            {
                                return SelectedUser.CustomerID.Value == CurrentUser.CustomerID.Value;
                            }

                        }

                        return false;
                    }

                    return true;
                }

                return false;
            }
        }

        public void EnableUserAction()
        {
            if (CanEnableUser == false) return;

            Avalonia.Threading.Dispatcher.UIThread.InvokeAsync(async () =>
            {
                MainModel.ShowLoading = true;

                // As in DisableUserAction, a copy with the flag cleared is sent, and only the
                // returned user replaces the list entry.
                User workUser = new User(SelectedUser);
                workUser.Disable = false;
                User? updatedUser = await Client.UpdateUser(workUser);
                if (updatedUser != null)
                {
                    int index = UserList.IndexOf(SelectedUser);
                    UserList[index] = updatedUser;
                }
                else
                {
                    await ShowMessageBoxError("Benutzer aktivieren", "Der Benutzer konnte nicht aktiviert werden." + (string.IsNullOrWhiteSpace(Client.LastError) ? "" : "\r\n" + Client.LastError));
                }

                MainModel.ShowLoading = false;
            });
        }

        #endregion

        #region Usergroups

        public ICommand AddUserGroupCommand
        {
            get
            {
                return new RelayCommand(AddUserGroupAction);
            }
        }

        /// <summary>
        /// Adding groups is never restricted here; customer-bound users get their customer set on
        /// the new group.
        /// </summary>
        public bool CanAddUserGroup
        {
            get
            {
                return true;
            }
        }

        public void AddUserGroupAction()
        {
            if (CanAddUserGroup == false) return;

            // The group form's setter loads this group's rights into its rights editor, so the
            // form opens with them.
            MainModelS.UserGroupModel.FormUserGroup = new UserGroup
            {
                CustomerID = CurrentUser.CustomerID
            };
            MainModelS.UserGroupModel.PreviousView = MainModelS.CurrentView;
            MainModelS.CurrentView = CupViews.UserGroup;
        }

        public ICommand EditUserGroupCommand
        {
            get
            {
                return new RelayCommand(EditUserGroupAction);
            }
        }

        /// <summary>
        /// Uses the same customer rule as users. Groups without a customer are listed for a
        /// customer-bound user by LoadData, but this returns false for them, so they can be seen
        /// but not edited or deleted.
        /// </summary>
        public bool CanEditUserGroup
        {
            get
            {
                if (SelectedUserGroup != null)
                {
                    if (CurrentUser.CustomerID != null)
                    {
                        if (SelectedUserGroup.CustomerID != null)
                        {
                            if (CurrentUser.CustomerID != null)
                            {
                                return SelectedUserGroup.CustomerID.Value == CurrentUser.CustomerID.Value;
                            }

                        }

                        return false;
                    }

                    return true;
                }

                return false;
            }
        }

        public void EditUserGroupAction()
        {
            if (CanEditUserGroup == false) return;

            // Edits a copy, as for users, so cancelling leaves the listed group unchanged until the
            // list is reloaded.
            MainModelS.UserGroupModel.FormUserGroup = new UserGroup(SelectedUserGroup);
            MainModelS.UserGroupModel.PreviousView = MainModelS.CurrentView;
            MainModelS.CurrentView = CupViews.UserGroup;
        }

        public ICommand DeleteUserGroupCommand
        {
            get
            {
                return new RelayCommand(DeleteUserGroupAction);
            }
        }

        /// <summary>
        /// Same rule as CanEditUserGroup, with no own-account exclusion.
        /// </summary>
        public bool CanDeleteUserGroup
        {
            get
            {
                if(SelectedUserGroup != null)
                {
                    if (CurrentUser.CustomerID != null)
                    {
                        if (SelectedUserGroup.CustomerID != null)
                        {
                            if (CurrentUser.CustomerID != null)
                            {
                                return SelectedUserGroup.CustomerID.Value == CurrentUser.CustomerID.Value;
                            }

                        }

                        return false;
                    }

                    return true;
                }

                return false;
            }
        }

        public void DeleteUserGroupAction()
        {
            if (CanDeleteUserGroup == false) return;

            // The group name in the question is read from the selection at the time the dialog
            // opens.
            Avalonia.Threading.Dispatcher.UIThread.InvokeAsync(async () =>
            {
                MessageResult answer = await ShowMessageBoxQuestion("Benutzergruppe löschen", "Willst du die Benutzergruppe '" + SelectedUserGroup.Name + "' löschen?");
                if (answer == MessageResult.Yes)
                {
                    MainModel.ShowLoading = true;

                    if (await Client.DeleteUserGroup(SelectedUserGroup.ID))
                    {
                        // Only this list drops the entry; the shared group list used by the user
                        // form is refreshed in LoadData.
                        UserGroupList.Remove(SelectedUserGroup);
                    }
                    else
                    {
                        await ShowMessageBoxError("Benutzergruppe löschen", "Die Benutzergruppe konnte nicht gelöscht werden." + (string.IsNullOrWhiteSpace(Client.LastError) ? "" : "\r\n" + Client.LastError));
                    }

                    MainModel.ShowLoading = false;
                }
            });
        }

        #endregion
    }
}
