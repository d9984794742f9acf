using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Platform;
using Avalonia.Headless;
using Avalonia.Interactivity;
using Avalonia.Platform.Storage;
using Avalonia.Threading;
using Avalonia.VisualTree;
using CupManagerApp;
using CupManagerApp.ViewModels;
using CupManagerApp.Views;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(CupManager.Tests.TestApp))]

namespace CupManager.Tests
{
    /// <summary>
    /// The program's App on the headless platform, and the program's start against the stand-in.
    /// </summary>
    public static class TestApp
    {
        // The config file lives under LocalApplicationData, which is $XDG_DATA_HOME on Linux: the
        // tests get their own, emptied at every start, so the user's config stays untouched. It must
        // exist: GetFolderPath answers "" for a missing folder and the file would land in the cwd.
        private static readonly string DataHome = Path.Combine(AppContext.BaseDirectory, "LocalApplicationData");

        public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions()).With<IStorageProviderFactory>(new StorageProviderFactory());

        /// <summary>
        /// The file pickers of the windows shown after a test sets it: headless has none of its own.
        /// </summary>
        public static IStorageProvider StorageProvider;

        private class StorageProviderFactory : IStorageProviderFactory
        {
            public IStorageProvider CreateProvider(TopLevel topLevel) => StorageProvider;
        }

        /// <summary>
        /// Builds the MainViewModel as the program does and shows it in a MainWindow.
        /// </summary>
        public static MainViewModel Start(StandInServer server, bool keepConfig = false)
        {
            // Continuations come back to the UI thread, as in the program, from the first await on.
            AvaloniaSynchronizationContext.InstallIfNeeded();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataHome);
            if (!keepConfig && Directory.Exists(DataHome))
            {
                Directory.Delete(DataHome, true);
            }
            Directory.CreateDirectory(DataHome);
            var model = App.CreateMainViewModel(new[] { "--server", server.Url, "--update-service", server.UpdateService });
            new MainWindow { DataContext = model }.Show();
            return model;
        }

        /// <summary>
        /// Logs in through the login view's command and waits for the cup selection with its cups.
        /// </summary>
        public static async Task Login(MainViewModel model, string username = "admin", string password = "admin")
        {
            model.LoginModel.Username = username;
            model.LoginModel.Password = password;
            model.LoginModel.LoginCommand.Execute(null);
            await Until(() => model.CurrentView == CupViews.CupSelect && model.CupSelectModel.Cups.Count > 0 && !model.ShowLoading);
        }

        /// <summary>
        /// Starts the program, logs in as admin and selects the cup of that ID (2 is the seed's
        /// "Demo Cup"), which opens its main menu.
        /// </summary>
        public static async Task<MainViewModel> OpenCup(StandInServer server, int id = 2)
        {
            var model = Start(server);
            await Login(model);
            model.CupSelectModel.SelectedCup = model.CupSelectModel.Cups.Single(c => c.ID == id);
            model.CupSelectModel.SelectCupCommand.Execute(null);
            return model;
        }

        /// <summary>
        /// Lets the dispatcher run until the condition holds, at most 10 seconds.
        /// </summary>
        public static async Task Until(Func<bool> condition)
        {
            for (int i = 0; i < 1000 && !condition(); i++)
            {
                await Task.Delay(10);
                Dispatcher.UIThread.RunJobs();
            }
            Assert.True(condition());
        }

        /// <summary>
        /// Waits for the program's message box, checks that its text holds text, presses the
        /// button of that caption and waits until the box is gone.
        /// </summary>
        public static async Task Answer(MainViewModel model, string text, string button)
        {
            await Until(() => model.ModalContent is MessageBoxView);
            var box = (MessageBoxView)model.ModalContent;
            Assert.Contains(text, box.FindControl<TextBlock>("txtMessage").Text);
            box.FindControl<StackPanel>("pnlButtons").Children.OfType<Button>().Single(b => (string)b.Content == button).RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            await Until(() => model.ModalContent == null);
        }

        /// <summary>
        /// The view the main window shows now.
        /// </summary>
        public static T Shown<T>() where T : class
        {
            Dispatcher.UIThread.RunJobs();
            return MainViewModel.MainView.GetVisualDescendants().OfType<T>().FirstOrDefault();
        }
    }
}
