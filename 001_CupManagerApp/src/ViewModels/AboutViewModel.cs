using System.Diagnostics;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;

namespace CupManagerApp.ViewModels
{
    /// <summary>
    /// About page: version and copyright come from ViewModelBase; the link opens the web server's
    /// address in the system browser.
    /// </summary>
    public class AboutViewModel : ViewModelBase
    {
        public ICommand OpenHomepageCommand
        {
            get { return new RelayCommand(OpenHomepage); }
        }

        public void OpenHomepage()
        {
            if (string.IsNullOrWhiteSpace(MainModel.WebServer))
            {
                return;
            }
            try
            {
                Process.Start(new ProcessStartInfo(MainModel.WebServer) { UseShellExecute = true });
            }
            catch (System.Exception e)
            {
                Trace.WriteLine(e.Message);
            }
        }
    }
}
