/*
 * Drives the headless app through an update. SearchUpdate asks in a message box, and pressing the
 * "Ja" button opens the update view, which downloads the offered file by itself. The test then
 * compares that file with the one in the test output's Updates folder and expects a progress of
 * 100.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using CupManagerApp.ViewModels;
using CupManagerApp.Views;
using Xunit;

namespace CupManager.Tests
{
    [Collection(nameof(StandInServer))]
    public class UpdateAppTests
    {
        private readonly StandInServer _server;

        public UpdateAppTests(StandInServer server)
        {
            _server = server;
        }

        [AvaloniaFact]
        public async Task SearchUpdate_NewerVersionAsks_YesOpensTheUpdateViewWhichDownloadsTheFile()
        {
            var model = TestApp.Start(_server);
            // The window is taken before the update starts, so its visibility can later show
            // whether the app closed.
            var window = TopLevel.GetTopLevel(MainViewModel.MainView);
            model.SearchUpdate();
            await TestApp.Until(() => model.ModalContent is MessageBoxView);
            var box = (MessageBoxView)model.ModalContent;
            Assert.Contains("Update", box.FindControl<TextBlock>("txtMessage").Text);
            box.FindControl<StackPanel>("pnlButtons").Children.OfType<Button>().Single(b => (string)b.Content == "Ja").RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            await TestApp.Until(() => model.CurrentView == CupViews.Update && model.ModalContent == null);
            // No login happened, so the update view must return to the login view.
            Assert.Equal(CupViews.Login, model.UpdateModel.PreviousView);
            // The view starts the download itself into the data folder; it ends with the file started
            // and the window closing or, where nothing here can start the file, with the window open
            // and a message saying so.
            await TestApp.Until(() => !window.IsVisible || model.ModalContent is MessageBoxView);
            if (window.IsVisible)
            {
                Assert.Contains("nicht gestartet", ((MessageBoxView)model.ModalContent).FindControl<TextBlock>("txtMessage").Text);
            }
            // LocalApplicationData resolves to the test data folder that TestApp.Start set through
            // XDG_DATA_HOME.
            var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PELLERIX", "CupManager", "CupManagerUpdate-1.0.4.0.txt");
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Updates", "CupManagerUpdate-1.0.4.0.txt")), File.ReadAllBytes(file));
            Assert.Equal(100, model.UpdateModel.Progress);
        }
    }
}
