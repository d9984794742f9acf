/*
 * Holds one user group being created or edited and keeps its four rights values in a separate
 * rights editor until saving. Setting FormUserGroup loads the group's rights into EditRights, or
 * zeros for null, and raises change notices for the customer bindings. SaveAction copies the
 * edited rights back onto the group and sends it to Client for create or update, chosen by
 * IsNewObject. On success it clears the form, returns to PreviousView and reloads the lists in
 * MainModel.UserManagementModel.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using CupManagerApp.Views;
using CupObjects;

namespace CupManagerApp.ViewModels
{
    public class UserGroupViewModel : ViewModelBase
    {
        public UserGroupViewModel()
        {
        }

        /// <summary>
        /// Null means no group is loaded; SaveAction sets it back to null after a successful save.
        /// </summary>
        private UserGroup _FormUserGroup = null;
        public UserGroup FormUserGroup
        {
            get { return _FormUserGroup; }
            set
            {
                _FormUserGroup = value;
                OnPropertyChanged("FormUserGroup");

                if (value != null)
                {
                    // The stored long values are cast to the rights enums. Changes made in the
                    // rights editor stay in EditRights until SaveAction copies them back, so the
                    // group itself is untouched while the form is open.
                    EditRights.SetRights(
                        (MemberRightsEnum)value.MemberRights,
                        (CompetitionRightsEnum)value.CompetitionRights,
                        (CupRightsEnum)value.CupRights,
                        (FunctionalRightsEnum)value.FunctionalRights);
                }
                else
                {
                    // Clearing to zero keeps the rights of the previous group from showing when
                    // the form is emptied.
                    EditRights.SetRights(0, 0, 0, 0);
                }

                // Both customer properties depend on the form, so bindings must re-read them
                // whenever the group changes.
                OnPropertyChanged("CanSelectCustomer");
                OnPropertyChanged("SelectedCustomer");
            }
        }

        RightsEditModel _Rights = new RightsEditModel();
        public RightsEditModel EditRights
        {
            get { return _Rights; }
        }

        public bool CanSelectCustomer
        {
            get
            {
                // Only a user with no CustomerID may pick a customer; a customer-bound user has
                // their own customer forced onto new groups in SaveAction.
                return CurrentUser.CustomerID == null;
            }
        }

        /// <summary>
        /// The customer is looked up through MainModel.GetCustomer from the stored ID on every
        /// read. The setter stores only the ID and writes through FormUserGroup, so a group must be
        /// loaded.
        /// </summary>
        public Customer? SelectedCustomer
        {
            get
            {
                if (FormUserGroup != null)
                {
                    if (FormUserGroup.CustomerID != null)
                    {
                        return MainModel.GetCustomer((int)FormUserGroup.CustomerID);
                    }
                }
                return null;
            }
            set
            {
                FormUserGroup.CustomerID = value == null ? null : value.ID;
                OnPropertyChanged("SelectedCustomer");
            }
        }

        public ICommand SaveCommand
        {
            get
            {
                // Each read builds a fresh RelayCommand around SaveAction.
                return new RelayCommand(SaveAction);
            }
        }

        /// <summary>
        /// A blank or whitespace name sends nothing and leaves the form open; only the loading flag
        /// is set and reset.
        /// </summary>
        public async void SaveAction()
        {
            MainModel.ShowLoading = true;

            if (FormUserGroup.IsNewObject)
            {
                if (!string.IsNullOrWhiteSpace(FormUserGroup.Name))
                {
                    // The edited rights are written back here, just before the server call, for
                    // both new and existing groups.
                    FormUserGroup.CupRights = (long)EditRights.CupRights;
                    FormUserGroup.MemberRights = (long)EditRights.MemberRights;
                    FormUserGroup.CompetitionRights = (long)EditRights.CompetitionRights;
                    FormUserGroup.FunctionalRights = (long)EditRights.FunctionalRights;

                    // For a customer-bound user the group always gets their customer, whatever
                    // SelectedCustomer holds.
                    if (CurrentUser.CustomerID != null)
                    {
                        FormUserGroup.CustomerID = (int)CurrentUser.CustomerID;
                    }

                    UserGroup newUserGroup = await Client.CreateUserGroup(FormUserGroup);
                    if (newUserGroup != null)
                    {
                        // Going through the property also zeros EditRights and raises the customer
                        // notices before the view switches back.
                        FormUserGroup = null;
                        MainModel.CurrentView = PreviousView;
                        MainModel.UserManagementModel.LoadData();
                    }
                    else
                    {
                        // Client.LastError is appended on a new line only when it has text. The
                        // form stays open with its values so the save can be retried.
                        await ShowMessageBoxError("Benutzergruppe anlegen", "Die neue Benutzergruppe konnte nicht gespeichert werden." + (string.IsNullOrWhiteSpace(Client.LastError) ? "" : "\r\n" + Client.LastError));
                    }
                }
            }
            else
            {
                // Updates keep the CustomerID already on the group; only creation forces the
                // current user's customer.
                if (!string.IsNullOrWhiteSpace(FormUserGroup.Name))
                {
                    FormUserGroup.CupRights = (long)EditRights.CupRights;
                    FormUserGroup.MemberRights = (long)EditRights.MemberRights;
                    FormUserGroup.CompetitionRights = (long)EditRights.CompetitionRights;
                    FormUserGroup.FunctionalRights = (long)EditRights.FunctionalRights;

                    UserGroup newUserGroup = await Client.UpdateUserGroup(FormUserGroup);
                    if (newUserGroup != null)
                    {
                        FormUserGroup = null;
                        MainModel.CurrentView = PreviousView;
                        MainModel.UserManagementModel.LoadData();
                    }
                    else
                    {
                        await ShowMessageBoxError("Benutzergruppe speichern", "Die Benutzergruppe konnte nicht gespeichert werden." + (string.IsNullOrWhiteSpace(Client.LastError) ? "" : "\r\n" + Client.LastError));
                    }
                }
            }

            // Reached on every path, including a blank name or a failed call, so the loading
            // indicator is always turned off.
            MainModel.ShowLoading = false;
        }
    }
}
