/*
 * Drives the in-app update. InstallAction starts a download into a local application-data folder.
 * The constructor subscribes to MainModel.Update, turning progress, error and completion events
 * into a percentage, an error dialog, or launching the downloaded file. Error and completion
 * handlers are marshalled onto the Avalonia UI thread before touching dialogs or windows.
 */
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CupManagerApp.Views;
using System.Diagnostics;
using PELLERIX.Update;

namespace CupManagerApp.ViewModels
{
    public class UpdateViewModel : ViewModelBase
    {
        public UpdateViewModel()
        {
            // Subscribes in the constructor and never unsubscribes, so each instance keeps
            // receiving update events.
            MainModel.Update.DownloadCompleted += Update_DownloadCompleted;
            MainModel.Update.DownloadError += Update_DownloadError;
            MainModel.Update.Progress += Update_Progress;
        }

        private bool _IsDownloading = false;
        public bool IsDownloading
        {
            get => _IsDownloading;
            set
            {
                _IsDownloading = value;
                OnPropertyChanged("IsDownloading");
            }
        }

        private double _Progress = 0;
        public double Progress
        {
            get => _Progress;
            set
            {
                _Progress = value;
                OnPropertyChanged("Progress");
            }
        }

        private void Update_Progress(int p)
        {
            // Converts bytes received into a percentage: 512 of 2048 bytes gives 25. The division
            // is floating-point, so a TotalBytes of zero yields Infinity or NaN instead of
            // throwing.
            Progress = (double)p / (double)MainModel.Update.TotalBytes * 100;
        }

        private void Update_DownloadError(Exception ex)
        {
            // The error event may arrive off the UI thread, so the dialog and view close are
            // posted to the dispatcher.
            Dispatcher.UIThread.InvokeAsync(async () =>
            {
                await ShowMessageBoxError("Downloadfehler", "Es ist ein Fehler aufgetreten während des Update Downloads. Bitte versuchen Sie es erneut.");
                this.CloseViewAction();
            });

        }

        private void Update_DownloadCompleted()
        {           
           Dispatcher.UIThread.InvokeAsync(async () =>
            {
                var file = MainModel.Update.DownloadedFile;


                // The window closes only once the installer has started; otherwise the program
                // stays open and says why.
                try
                {                    
                    // Shell execution lets the operating system open the downloaded file by its
                    // type instead of requiring it to be an executable.
                    Process.Start(new ProcessStartInfo(file) { UseShellExecute = true });
                    (App.Current.TopLevel as MainWindow)!.Close();
                }
                catch (Exception ex)
                {
                    await ShowMessageBoxError("Update", "Das Update konnte nicht gestartet werden.\r\n" + ex.Message);
                    this.CloseViewAction();
                }
            });
        }

        public System.Windows.Input.ICommand InstallCommand { get => new RelayCommand(InstallAction); }
        public void InstallAction()
        {
            // Set before the download starts so the view can switch to its progress display at
            // once.
            IsDownloading = true;
            // CreateDirectory returns the folder whether or not it already exists, so repeated
            // installs reuse the same download location.
            var folder = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "PELLERIX", "CupManager"));
            MainModel.Update.DownloadUpdate(folder.FullName);
        }
    }
}
