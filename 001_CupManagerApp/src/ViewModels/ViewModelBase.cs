using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CupClient;
using CupObjects;
using CupManagerApp.Views;

namespace CupManagerApp.ViewModels
{
    /// <summary>
    /// Base of all view models. The main model, the client, the config, the rights and the
    /// logged-in user are shared by all of them; PreviousView is each view model's own way back.
    /// </summary>
    public class ViewModelBase : ObservableObject
    {
        public static MainViewModel MainModelS { get; private set; }
        public static IClient Client { get; set; }
        public static Config ConfigS { get; set; } = new Config();
        public static bool UnsavedChanged { get; set; }

        private static RightsModel _Rights = new RightsModel();
        private static User _CurrentUser;
        private static string _SessionID;

        public MainViewModel MainModel
        {
            get => MainModelS;
            set => MainModelS = value;
        }

        public Config Config => ConfigS;

        public RightsModel Rights => _Rights;

        public User CurrentUser
        {
            get => _CurrentUser;
            set
            {
                _CurrentUser = value;
                OnPropertyChanged(nameof(CurrentUser));
            }
        }

        public string SessionID
        {
            get => _SessionID;
            set
            {
                _SessionID = value;
                OnPropertyChanged(nameof(SessionID));
            }
        }

        public string AppVersion => PELLERIX.Version.CupManagerVersion;

        public string AppCopyright => PELLERIX.Version.Copyright_2023;

        private bool _BlockUI;
        public bool BlockUI
        {
            get => _BlockUI;
            set
            {
                _BlockUI = value;
                OnPropertyChanged(nameof(BlockUI));
            }
        }

        public CupViews PreviousView { get; set; }

        public string GetLL(string key)
        {
            return Lang.Resources.ResourceManager.GetString(key) ?? key;
        }

        public Task<MessageResult> ShowMessageBoxError(string caption, string text)
        {
            return ShowMessageBox(caption, text, MessageResult.OK);
        }

        public Task<MessageResult> ShowMessageBoxQuestion(string caption, string text)
        {
            return ShowMessageBox(caption, text, MessageResult.Yes, MessageResult.No);
        }

        /// <summary>
        /// Shows the box in the main view's modal host and returns the pressed button once the
        /// box is closed.
        /// </summary>
        private async Task<MessageResult> ShowMessageBox(string caption, string text, params MessageResult[] buttons)
        {
            var box = new MessageBoxView(caption, text, buttons);
            MainModel.ModalContent = box;
            var result = await box.Result;
            MainModel.ModalContent = null;
            return result;
        }

        public ICommand CloseViewCommand
        {
            get { return new RelayCommand(CloseViewAction); }
        }

        public virtual void CloseViewAction()
        {
            MainModel.CurrentView = PreviousView;
        }

        protected void CreateClient()
        {
            Client = new CupClient.Client(MainModel.Server, MainModel.Server.StartsWith("https"));
            MainModel.IsDemo = false;
        }

        /// <summary>
        /// The demo accounts live on the same server; only the demo flag differs.
        /// </summary>
        protected void CreateDemoClient()
        {
            CreateClient();
            MainModel.IsDemo = true;
        }
    }
}
