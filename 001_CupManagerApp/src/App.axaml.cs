/*
 * Sets up the Avalonia application: on a classic desktop lifetime it builds the main view model
 * from the command-line arguments and sets it as the main window's data context. It hooks the
 * window's Opened event to the update search and its Closed event to closing the info window.
 * CreateMainViewModel loads the config before it constructs MainViewModel. TopLevel and
 * StorageProvider are resolved through MainViewModel.MainView, and StorageProvider is null
 * whenever TopLevel is.
 */
using System;
using System.IO;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using Avalonia.Platform.Storage;
using CupManagerApp.ViewModels;
using CupManagerApp.Views;
using PELLERIX.Update;

namespace CupManagerApp
{
    public partial class App : Application
    {
        public new static App Current => (App)Application.Current;

        public TopLevel TopLevel => TopLevel.GetTopLevel(MainViewModel.MainView);

        public IStorageProvider StorageProvider => TopLevel?.StorageProvider;

        public override void Initialize()
        {
            AvaloniaXamlLoader.Load(this);
        }

        public override void OnFrameworkInitializationCompleted()
        {
            if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
            {
                // desktop.Args can be null, and Array.IndexOf would throw on a null array, so an
                // empty array is used instead.
                var model = CreateMainViewModel(desktop.Args ?? new string[0]);
                var window = new MainWindow { DataContext = model };
                // The update search waits for Opened, so it runs only after the window is shown.
                window.Opened += (s, e) => model.SearchUpdate();
                window.Closed += (s, e) => model.CloseInfoWindow();
                desktop.MainWindow = window;
            }
            base.OnFrameworkInitializationCompleted();
        }

        /// <summary>
        /// Loads the config and reads --server, --web-server and --update-service before the main
        /// model is built, since its child view models read the config in their constructors.
        /// </summary>
        public static MainViewModel CreateMainViewModel(string[] args)
        {
            // The config sits under the local application data folder; SpecialFolderOption.Create
            // makes that base folder when it is missing.
            ViewModelBase.ConfigS = Config.LoadConfig(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "PELLERIX", "CupManager", "config.xml"));
            Updater.ServiceAddress = GetArg(args, "--update-service");
            return new MainViewModel { Server = GetArg(args, "--server"), WebServer = GetArg(args, "--web-server") };
        }

        private static string GetArg(string[] args, string name)
        {
            int i = Array.IndexOf(args, name);
            // Returns the token after the name, e.g. {"--server", "host"} gives "host"; a name
            // that is absent, or last as in {"--server"}, gives null.
            return i >= 0 && i + 1 < args.Length ? args[i + 1] : null;
        }

        /// <summary>
        /// Replaces the characters that a file name must not hold by '_'.
        /// </summary>
        public static string CleanFilename(string name)
        {
            // Each character is checked against the platform's invalid set, e.g. "a/b" becomes
            // "a_b".
            return string.Concat(name.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c));
        }
    }
}
