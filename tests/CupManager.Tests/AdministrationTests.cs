/*
 * Drives the administration screens through their view models against the shared server fixture,
 * and checks each result twice: once in the UI state and once by querying the server through a
 * client. Each test opens a cup or logs in, runs commands the way a user would, then waits on
 * view-model state such as the current view, the loading flag and the lists' LargeUpdate flags
 * before it asserts. Every record a test creates is named with _name, which carries a random
 * suffix, so tests sharing one server can still find their own records. Dialogs are answered
 * through TestApp.Answer, which is given a text fragment and a button caption.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using CupManagerApp.ViewModels;
using CupManagerApp.Views;
using CupObjects;
using Xunit;

namespace CupManager.Tests
{
    /// <summary>
    /// Joining the StandInServer collection makes this class share one fixture instance with the
    /// other classes in that collection, and xUnit does not run tests in the same collection in
    /// parallel.
    /// </summary>
    [Collection(nameof(StandInServer))]
    public class AdministrationTests
    {
        private readonly StandInServer _server;
        /// <summary>
        /// This is the static client that the app's view models use, so the direct checks below go
        /// through the same client object, and therefore the same login, as the UI.
        /// </summary>
        private static CupClient.IClient Client => ViewModelBase.Client;
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own name: "T" plus the
        /// first 8 hex digits of a guid in "N" format, 9 characters in all, such as "T3f9a01bc".
        /// </summary>
        private readonly string _name = "T" + Guid.NewGuid().ToString("N")[..8];

        public AdministrationTests(StandInServer server)
        {
            _server = server;
        }

        [AvaloniaFact]
        public async Task Users_GroupAndUserInIt_AreSaved_ThenDisabledAndDeleted()
        {
            // OpenCup leaves the app logged in with a cup selected, so the main menu commands can
            // be used.
            var model = await TestApp.OpenCup(_server);
            var users = model.UserManagementModel;
            model.MainMenuModel.OpenUserManagementCommand.Execute(null);
            // The admin account is always in the list, so its presence, together with the loading
            // flag being cleared, shows that the first load has finished.
            await TestApp.Until(() => users.UserList.Any(u => u.Username == "admin") && !model.ShowLoading);
            Assert.NotNull(TestApp.Shown<UserManagementView>());

            users.AddUserGroupCommand.Execute(null);
            Assert.NotNull(TestApp.Shown<UserGroupView>());
            var groupForm = model.UserGroupModel;
            groupForm.FormUserGroup.Name = _name;
            // Only this one right is set, so the stored rights value checked below must be exactly
            // that flag.
            groupForm.EditRights.CanReadCup = true;
            groupForm.SaveCommand.Execute(null);
            // The save counts as done only after three things hold: the app is back on user
            // management, the shared group list holds the name, and the list is no longer
            // mid-update. Without this wait, the Single query below could run before the group
            // exists.
            await TestApp.Until(() => model.CurrentView == CupViews.UserManagement && model.UserGroups.Any(g => g.Name == _name) && !users.UserGroupList.LargeUpdate);
            var group = (await Client.GetUserGroups(null)).Single(g => g.Name == _name);
            // CupRights is stored as a bit mask, and with only READ_CUP set it equals that flag's
            // numeric value.
            Assert.Equal((long)CupRightsEnum.READ_CUP, group.CupRights);

            users.AddUserCommand.Execute(null);
            Assert.NotNull(TestApp.Shown<UserView>());
            var form = model.UserModel;
            // The group is picked by the ID the server returned, so the user is linked to the
            // group that was just saved and not to another group with a similar name.
            form.SelectedAddGroup = form.SelectableGroups.Single(g => g.ID == group.ID);
            form.AddGroupCommand.Execute(null);
            (form.FormUser.Username, form.FormUser.Password, form.PasswordRepeat) = (_name, "pw", "pq");
            // The password "pw" and the repeat "pq" differ, so this save must be refused. The app
            // shows a message containing "stimmen nicht", keeps the User view open, and sends
            // nothing to the server.
            form.SaveCommand.Execute(null);
            await TestApp.Answer(model, "stimmen nicht", "OK");
            Assert.Equal(CupViews.User, model.CurrentView);
            Assert.DoesNotContain(await Client.GetUsers(null), u => u.Username == _name);
            // The form stays filled after the refused save, so matching the repeat to the password
            // and saving again is enough to create the user.
            form.PasswordRepeat = "pw";
            form.SaveCommand.Execute(null);
            await TestApp.Until(() => model.CurrentView == CupViews.UserManagement && users.UserList.Any(u => u.Username == _name) && !users.UserList.LargeUpdate);
            // The stored user's Groups must be exactly the one group added on the form, and
            // nothing more.
            Assert.Equal(new[] { group.ID }, (await Client.GetUsers(null)).Single(u => u.Username == _name).Groups);

            users.SelectedUser = users.UserList.Single(u => u.Username == _name);
            users.DisableUserCommand.Execute(null);
            // Single throws if the name appears twice, so this wait also checks that disabling did
            // not duplicate the entry.
            await TestApp.Until(() => users.UserList.Single(u => u.Username == _name).Disable);

            users.SelectedUser = users.UserList.Single(u => u.Username == _name);
            // The user is looked up again from the current list before deleting, instead of
            // reusing the earlier reference.
            users.DeleteUserCommand.Execute(null);
            // The delete confirmation must mention the user's name, and "Ja" confirms it.
            await TestApp.Answer(model, _name, "Ja");
            await TestApp.Until(() => !users.UserList.Any(u => u.Username == _name) && !model.ShowLoading);
            Assert.DoesNotContain(await Client.GetUsers(null), u => u.Username == _name);
        }

        [AvaloniaFact]
        public async Task OwnProfile_IsSaved_AndPasswordChangeReachesServerAndConfig()
        {
            // The account is created with a separate admin client, so the UI only ever logs in as
            // a plain user with the password "alt".
            var admin = await _server.Login();
            await admin.CreateUser(new User { Username = _name, Password = "alt" });
            var model = TestApp.Start(_server);
            await TestApp.Login(model, _name, "alt");

            model.EditCurrentUserCommand.Execute(null);
            await TestApp.Until(() => model.CurrentView == CupViews.User);
            Assert.NotNull(TestApp.Shown<UserView>());
            model.UserModel.FormUser.FirstName = "Erika";
            model.UserModel.SaveCommand.Execute(null);
            // Saving your own profile returns to cup selection, because this user has not opened a
            // cup.
            await TestApp.Until(() => model.CurrentView == CupViews.CupSelect && !model.ShowLoading);
            // The first name is read back through the admin client, since it has the right to read
            // any user.
            Assert.Equal("Erika", (await admin.GetUser(model.CurrentUser.ID)).FirstName);

            model.EditCurrentUserCommand.Execute(null);
            await TestApp.Until(() => model.CurrentView == CupViews.User);
            model.UserModel.ChangePasswordCommand.Execute(null);
            Assert.NotNull(TestApp.Shown<ChangePasswordView>());
            var form = model.ChangePasswordModel;
            (form.OldPassword, form.NewPassword, form.NewPasswordRepeat) = ("alt", "neu", "neu");
            form.ChangePasswordCommand.Execute(null);
            // After the password change the app returns to the user form, and the remembered login
            // in Config already holds the new password.
            await TestApp.Until(() => model.CurrentView == CupViews.User && !model.ShowLoading);
            Assert.Equal("neu", model.Config.PasswordText);
            // The user form is saved once more; the checks that follow need it closed and the app
            // back on cup selection.
            model.UserModel.SaveCommand.Execute(null);
            await TestApp.Until(() => model.CurrentView == CupViews.CupSelect && !model.ShowLoading);
            // A brand-new client with no session logs in with the new password, so a positive
            // Result can only come from the password stored on the server.
            Assert.True((await new CupClient.Client(_server.Url, false).Login(_name, "neu")).Result > 0);
        }

        [AvaloniaFact]
        public async Task ChangePassword_MismatchedRepeat_ShowsMessage()
        {
            var model = await TestApp.OpenCup(_server);
            model.EditCurrentUserCommand.Execute(null);
            await TestApp.Until(() => model.CurrentView == CupViews.User);
            model.UserModel.ChangePasswordCommand.Execute(null);
            var form = model.ChangePasswordModel;
            (form.OldPassword, form.NewPassword, form.NewPasswordRepeat) = ("admin", "neu1", "neu2");
            form.ChangePasswordCommand.Execute(null);
            // The new password and its repeat differ, so the app shows the mismatch message and
            // keeps the change-password view open.
            await TestApp.Answer(model, "stimmen nicht", "OK");
            Assert.Equal(CupViews.ChangePassword, model.CurrentView);
        }

        [AvaloniaFact]
        public async Task Customers_NewCustomerIsSavedAndFoundBySearch()
        {
            var model = await TestApp.OpenCup(_server);
            var list = model.CustomerManagementModel;
            model.MainMenuModel.OpenCustomersCommand.Execute(null);
            // The list counts as loaded once it holds at least one customer and loading is done.
            await TestApp.Until(() => list.DataList.Count > 0 && !model.ShowLoading);
            Assert.NotNull(TestApp.Shown<CustomerManagementView>());
            list.AddItemCommand.Execute(null);
            Assert.NotNull(TestApp.Shown<CustomerView>());
            (model.CustomerModel.FormItem.Name, model.CustomerModel.FormItem.City) = (_name, "Neustadt");
            model.CustomerModel.SaveCommand.Execute(null);
            // The wait covers both the return to the list and the end of the list update, so the
            // server query below sees the saved customer.
            await TestApp.Until(() => model.CurrentView == CupViews.CustomerManagement && list.DataList.Any(c => c.Name == _name) && !list.DataList.LargeUpdate);
            Assert.Equal("Neustadt", (await Client.GetCustomers()).Single(c => c.Name == _name).City);
            // The search text is the lowercase name, while the stored name starts with a capital
            // "T". Finding exactly one match therefore shows that search ignores case.
            list.SearchText = _name.ToLower();
            await TestApp.Until(() => list.FilteredList.Count == 1 && list.FilteredList[0].Name == _name);
        }

        [AvaloniaFact]
        public async Task AgeClasses_AddedAndDeleted_OnServerAndInTheSharedList()
        {
            var model = await TestApp.OpenCup(_server);
            var list = model.AgeClassesManagementModel;
            model.MainMenuModel.OpenAgeClassesCommand.Execute(null);
            await TestApp.Until(() => !model.ShowLoading);
            Assert.NotNull(TestApp.Shown<AgeClassesManagementView>());
            list.AddItemCommand.Execute(null);
            Assert.NotNull(TestApp.Shown<AgeClassesView>());
            (model.AgeClassesModel.FormItem.Name, model.AgeClassesModel.FormItem.MaxAge) = (_name, 11);
            model.AgeClassesModel.SaveCommand.Execute(null);
            // The new age class must show up in the main model's shared AgeClasses list, not only
            // in this screen.
            await TestApp.Until(() => model.CurrentView == CupViews.AgeClassesManagement && model.MainModel.AgeClasses.Any(a => a.Name == _name) && !model.ShowLoading);
            Assert.Equal(11, (await Client.GetAgeClasses(null)).Single(a => a.Name == _name).MaxAge);

            // The filtered list updates on its own, after the shared list, so the test waits for
            // it separately before selecting the item.
            await TestApp.Until(() => list.FilteredList.Any(a => a.Name == _name));
            list.SelectedItem = list.FilteredList.Single(a => a.Name == _name);
            list.DeleteItemCommand.Execute(null);
            // "Ja" answers the delete confirmation, which names the age class.
            await TestApp.Answer(model, _name, "Ja");
            await TestApp.Until(() => !model.MainModel.AgeClasses.Any(a => a.Name == _name) && !model.ShowLoading);
            Assert.DoesNotContain(await Client.GetAgeClasses(null), a => a.Name == _name);
        }

        [AvaloniaFact]
        public async Task Members_NewMemberIsSaved_FoundBySearch_AndDisabled()
        {
            var model = await TestApp.OpenCup(_server);
            var list = model.MemberManagementModel;
            model.MainMenuModel.OpenMemberManagementCommand.Execute(null);
            await TestApp.Until(() => !model.ShowLoading);
            Assert.NotNull(TestApp.Shown<MemberManagementView>());
            list.AddItemCommand.Execute(null);
            Assert.NotNull(TestApp.Shown<MemberView>());
            (model.MemberModel.FormItem.FirstName, model.MemberModel.FormItem.Name) = ("Anna", _name);
            model.MemberModel.SaveCommand.Execute(null);
            await TestApp.Until(() => model.CurrentView == CupViews.MemberManagement && list.DataList.Any(m => m.Name == _name) && !list.DataList.LargeUpdate);

            // The search pairs the first name and the surname, in lowercase and in the order
            // "first last", and must still single out the new member.
            list.SearchText = "anna " + _name;
            await TestApp.Until(() => list.FilteredList.Count == 1 && list.FilteredList[0].Name == _name);
            list.SelectedItem = list.FilteredList[0];
            list.DisableMemberCommand.Execute(null);
            await TestApp.Until(() => list.DataList.Single(m => m.Name == _name).Disable);
            // The disable flag must reach the server as well as the list.
            Assert.True((await Client.GetMembers(null)).Single(m => m.Name == _name).Disable);
        }

        [AvaloniaFact]
        public async Task ChangeLog_LoadsWhenOpened_AndListsAChange()
        {
            // The customer is created before the UI opens, so when the change log is opened it
            // must already hold that creation.
            await (await _server.Login()).CreateCustomer(new Customer { Name = _name });
            var model = await TestApp.OpenCup(_server);
            model.MainMenuModel.OpenChangeLogCommand.Execute(null);
            Assert.NotNull(TestApp.Shown<ChangeLogView>());
            await TestApp.Until(() => model.ChangeLogModel.Logs.Any(l => l.ObjName == _name) && !model.ShowLoading);
            var log = model.ChangeLogModel.Logs.Single(l => l.ObjName == _name);
            // The entry's user must be the account the UI is logged in as. The action must be
            // Create, and its Changes text must include the customer name.
            Assert.Equal((model.CurrentUser.ID, ActionTypes.Create, true), (log.UserID, log.ActionType, log.Changes.Contains(_name)));
        }
    }
}
