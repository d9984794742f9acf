/*
 * Covers how the app starts: login with a wrong and a right password, demo login, picking a cup,
 * logout and the about screen, all against the shared server. Each test starts a fresh app model
 * with TestApp.Start, runs commands, and checks the current view, the shown view and the session
 * state. A second start with keepConfig: true reads back what the first run saved, which is how
 * the tests check which login details are remembered.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using CupManagerApp.Views;
using Xunit;

namespace CupManager.Tests
{
    [Collection(nameof(StandInServer))]
    public class AppStartTests
    {
        private readonly StandInServer _server;

        public AppStartTests(StandInServer server)
        {
            _server = server;
        }

        [AvaloniaFact]
        public async Task Login_WrongPasswordShowsTheErrorBox_RightOneShowsTheCupsAndIsRemembered()
        {
            var model = TestApp.Start(_server);
            model.LoginModel.Username = "admin";
            model.LoginModel.Password = "falsch";
            model.LoginModel.LoginCommand.Execute(null);
            // A failed login opens a message box as the model's modal content, and the test waits
            // for it to appear.
            await TestApp.Until(() => model.ModalContent is MessageBoxView);
            var box = (MessageBoxView)model.ModalContent;
            Assert.Same(box, TestApp.Shown<MessageBoxView>());
            Assert.Contains("fehlgeschlagen", box.FindControl<TextBlock>("txtMessage").Text);
            // Single fails unless the box has exactly one button. Raising Click directly on it
            // closes the box, as a user's click would.
            box.FindControl<StackPanel>("pnlButtons").Children.Single().RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            await TestApp.Until(() => model.ModalContent == null && !model.ShowLoading);
            Assert.Equal(CupViews.Login, model.CurrentView);
            Assert.NotNull(TestApp.Shown<LoginView>());

            // TestApp.Login with no credentials logs in as admin with the password admin; the
            // check of the remembered details at the end confirms this pair.
            await TestApp.Login(model);
            Assert.Equal("admin", model.CurrentUser.Username);
            Assert.True(model.Rights.IsSuperAdmin);
            Assert.False(model.IsDemo);
            Assert.Contains(model.CupSelectModel.Cups, c => c.Name == "Demo Cup");
            Assert.NotNull(TestApp.Shown<CupSelectView>());
            // The second start keeps the config, so the login form comes back filled with the
            // username and password saved by the successful login.
            var next = TestApp.Start(_server, keepConfig: true);
            Assert.Equal(("admin", "admin"), (next.LoginModel.Username, next.LoginModel.Password));
        }

        [AvaloniaFact]
        public async Task DemoLogin_UsesTheSelectedDemoAccountAndStoresNoPassword()
        {
            var model = TestApp.Start(_server);
            model.LoginModel.DemoMode = true;
            // Picking the demo account at index 1 sets the user. The empty username and password
            // passed next are therefore not used.
            model.LoginModel.SelectedDemoUser = model.LoginModel.DemoUsers[1];
            await TestApp.Login(model, "", "");
            Assert.Equal("demo_richter", model.CurrentUser.Username);
            Assert.True(model.IsDemo);
            Assert.False(model.Rights.IsAdmin);
            // A demo login saves nothing, so the next start finds no remembered username.
            Assert.Null(TestApp.Start(_server, keepConfig: true).LoginModel.Username);
        }

        [AvaloniaFact]
        public async Task SelectCup_OpensTheMenuForThatCup()
        {
            var model = await TestApp.OpenCup(_server);
            Assert.Equal(CupViews.Menu, model.CurrentView);
            Assert.Equal("Demo Cup", model.CurrentCup.Name);
            Assert.NotNull(TestApp.Shown<MainMenuView>());
        }

        [AvaloniaFact]
        public async Task Logout_EndsTheSessionAndReturnsToTheLogin()
        {
            var model = TestApp.Start(_server);
            await TestApp.Login(model);
            model.LogoutCommand.Execute(null);
            await TestApp.Until(() => model.CurrentView == CupViews.Login);
            Assert.Null(model.CurrentUser);
            // Logout clears the session ID both on the model and on the shared client, while the
            // login form keeps the username.
            Assert.Null(model.SessionID);
            Assert.Null(CupManagerApp.ViewModels.ViewModelBase.Client.SessionID);
            Assert.Equal("admin", model.LoginModel.Username);
            Assert.NotNull(TestApp.Shown<LoginView>());
        }

        [AvaloniaFact]
        public void About_ShowsTheVersionAndGoesBack()
        {
            var model = TestApp.Start(_server);
            model.ShowAboutCommand.Execute(null);
            Assert.Equal(CupViews.About, model.CurrentView);
            // SingleOrDefault returns null when no label shows the version, and then NotNull
            // fails. Two such labels would make it throw instead.
            Assert.NotNull(TestApp.Shown<AboutView>().GetLogicalDescendants().OfType<Label>().SingleOrDefault(l => (l.Content as string) == model.AppVersion));
            model.BackCommand.Execute(null);
            Assert.Equal(CupViews.Login, model.CurrentView);
        }
    }
}
