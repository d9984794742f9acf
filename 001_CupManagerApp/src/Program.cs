using System;
using Avalonia;

namespace CupManagerApp
{
    internal class Program
    {
        /// <summary>
        /// Arguments: --server URL (the API server) and --update-service URL (the update service).
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);
        }

        public static AppBuilder BuildAvaloniaApp()
            => AppBuilder.Configure<App>()
                .UsePlatformDetect()
                .LogToTrace();
    }
}
