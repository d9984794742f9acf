/*
 * Acts as the application's root view model: it owns one long-lived instance of every screen's
 * view model, and the CurrentView value decides which one is shown through CurrentViewModel.
 * Navigation methods store the current view in the target model's PreviousView before switching,
 * so that screen can go back to where it was opened from. Four shared lists (user groups, users,
 * age classes, customers) are filled in full by LoadBaseData and then merged with only changed
 * rows on a 60-second timer, using the lastLoad timestamp. It also holds UI state flags whose
 * setters notify their derived properties, a clock refreshed every second, a lazily built updater
 * and at most one tracked info window.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Net;
using System.Windows.Input;
using Avalonia.Platform;
using Avalonia.Platform.Storage;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Avalonia.Controls;
using System.Text.Json;
using CupObjects;
using CupManagerApp.Helpers;
using Avalonia.Threading;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia;
using CupManagerApp.Views;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using static System.Net.WebRequestMethods;
using System.Net.Http.Headers;
using Avalonia.Styling;
using System.Net.Sockets;
using PELLERIX.Update;

namespace CupManagerApp.ViewModels
{
    /// <summary>
    /// Each child view model is created once in the constructor and kept for the object's lifetime,
    /// so a screen keeps its state between visits unless its own code resets it.
    /// </summary>
    public class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// Local time of day, a TimeSpan from zero up to just under 24 hours, shown as a clock.
        /// </summary>
        private TimeSpan _CurrentTime;
        /// <summary>
        /// Set to call UpdateBaseData every 60 seconds, which performs the incremental refresh of
        /// the four shared lists.
        /// </summary>
        private DispatcherTimer updateTimer;
        /// <summary>
        /// Set to rewrite CurrentTime once per second.
        /// </summary>
        private DispatcherTimer timeUpdater;

        private LoginViewModel _LoginModel;
        private MainMenuViewModel _MainMenuModel;
        private CupSelectViewModel _CupSelectModel;
        private UserViewModel _UserModel;
        private CupViewModel _CupModel;
        private UserManagementViewModel _UserManagementModel;
        private UserGroupViewModel _UserGroupModel;
        private AgeClassesViewModel _AgeClassesModel;
        private AgeClassesManagementViewModel _AgeClassesManagementModel;
        private CustomerViewModel _CustomerModel;
        private CustomerManagementViewModel _CustomerManagementModel;
        private CupMemberManagementViewModel _CupMemberManagementModel;
        private CupMemberViewModel _CupMemberModel;
        private CompetitionsViewModel _CompetitionsModel;
        private CompetitionViewModel _CompetitionModel;
        private SelectMemberViewModel _SelectMemberModel;
        private SelectCupMemberViewModel _SelectCupMemberModel;
        private ContestViewModel _ContestModel;
        private ContestRegistrationViewModel _contestRegistrationModel;
        private AboutViewModel _AboutModel;
        private MemberManagementViewModel _MemberManagementModel;
        private MemberViewModel _MemberModel;
        private ChangePasswordViewModel _ChangePasswordModel;
        private SelectContestViewModel _SelectContestModel;
        private ChangeLogViewModel _ChangeLogModel;
        private EvaluationViewModel _EvaluationModel;
        private UpdateViewModel _UpdateModel;
        private ContestInfoViewModel _ContestInfoModel;

        /// <summary>
        /// The application starts on the login screen.
        /// </summary>
        private Views.CupViews _CurrentView = Views.CupViews.Login;
        private CupObjects.Cup _CurrentCup;

        /// <summary>
        /// Together with ShowModal this decides EnableNormalGUI, so any setter of either must also
        /// raise that notification.
        /// </summary>
        private bool _ShowLoading;
        public bool _ShowModal;
        private Control _ModalContent;
        private bool isPortrait;
        private bool _IsTablet;

        private ObservableCollection<AgeClass> _AgeClasses;
        private ObservableCollection<User> _Users;
        private ObservableCollection<UserGroup> _UserGroups;
        private ObservableCollection<Customer> _Customers;
        /// <summary>
        /// Plain notifying values with no validation; nothing in this class reads them.
        /// </summary>
        private string _webServer;
        private bool isDemo;
        private string _server;

        #region init

        /// <summary>
        /// Builds the lists and child models first and the timers last, so no timer callback can
        /// run before the collections it touches exist.
        /// </summary>
        public MainViewModel() : base()
        {
            // Assigned before any child view model is constructed, so anything they read through
            // MainModel during their own construction already sees this instance.
            MainModel = this;

            // The collections are created once and never replaced; the loaders only clear and
            // refill them, so bindings to these instances stay valid.
            _UserGroups = new ObservableCollection<UserGroup>();
            _Users = new ObservableCollection<User>();
            _AgeClasses = new ObservableCollection<AgeClass>();
            _Customers = new ObservableCollection<Customer>();
        
            _LoginModel = new LoginViewModel();
            _MainMenuModel = new MainMenuViewModel();
            _CupSelectModel = new CupSelectViewModel();
            _UserModel = new UserViewModel();
            _CupModel = new CupViewModel();
            _UserManagementModel = new UserManagementViewModel();
            _UserGroupModel = new UserGroupViewModel();
            _AgeClassesModel = new AgeClassesViewModel();
            _AgeClassesManagementModel = new AgeClassesManagementViewModel();
            _CustomerModel = new CustomerViewModel();
            _CustomerManagementModel = new CustomerManagementViewModel();
            _CupMemberModel = new CupMemberViewModel();
            _CupMemberManagementModel = new CupMemberManagementViewModel();
            _CompetitionsModel = new CompetitionsViewModel();
            _CompetitionModel = new CompetitionViewModel();
            _SelectMemberModel = new SelectMemberViewModel();
            _SelectCupMemberModel = new SelectCupMemberViewModel();
            _ContestModel = new ContestViewModel();
            _contestRegistrationModel = new ContestRegistrationViewModel();
            _AboutModel = new AboutViewModel();
            _MemberManagementModel = new MemberManagementViewModel();
            _MemberModel = new MemberViewModel();
            _ChangePasswordModel = new ChangePasswordViewModel();
            _SelectContestModel = new SelectContestViewModel();
            _ChangeLogModel = new ChangeLogViewModel();
            _EvaluationModel = new EvaluationViewModel();
            _UpdateModel = new UpdateViewModel();
            _ContestInfoModel = new ContestInfoViewModel();

            // The callback is an async void handler, so each tick starts a refresh without waiting
            // for the previous one to finish.
            updateTimer = new DispatcherTimer(TimeSpan.FromSeconds(60), DispatcherPriority.Normal, UpdateBaseData);



            // Seeded at construction so the clock shows a value before the first one-second tick.
            CurrentTime = DateTime.Now.TimeOfDay;
            timeUpdater = new DispatcherTimer(TimeSpan.FromSeconds(1), DispatcherPriority.Normal, (o, e) => { CurrentTime = DateTime.Now.TimeOfDay; });
        }

        #endregion

        #region public

        public TimeSpan CurrentTime 
        {
            get => _CurrentTime;
            private set
            {
                _CurrentTime = value;
                OnPropertyChanged(nameof(CurrentTime));
            }        
        }

        public LoginViewModel LoginModel
        {
            get => _LoginModel;
        }

        public MainMenuViewModel MainMenuModel
        {
            get => _MainMenuModel;
        }

        public CupSelectViewModel CupSelectModel
        {
            get => _CupSelectModel;

        }

        public UserViewModel UserModel
        {
            get => _UserModel;

        }

        public CupViewModel CupModel
        {
            get => _CupModel;
        }

        public UserManagementViewModel UserManagementModel
        {
            get => _UserManagementModel;
        }

        public UserGroupViewModel UserGroupModel
        {
            get => _UserGroupModel;
        }

        public AgeClassesViewModel AgeClassesModel
        {
            get => _AgeClassesModel;
        }

        public AgeClassesManagementViewModel AgeClassesManagementModel
        {
            get => _AgeClassesManagementModel;
        }

        public CustomerViewModel CustomerModel
        {
            get => _CustomerModel;
        }

        public CustomerManagementViewModel CustomerManagementModel
        {
            get => _CustomerManagementModel;
        }

        public CupMemberManagementViewModel CupMemberManagementModel
        {
            get => _CupMemberManagementModel;
        }

        public CupMemberViewModel CupMemberModel
        {
            get => _CupMemberModel;
        }

        public CompetitionsViewModel CompetitionsModel
        {
            get => _CompetitionsModel;
        }

        public CompetitionViewModel CompetitionModel
        {
            get => _CompetitionModel;
        }

        public SelectMemberViewModel SelectMemberModel
        {
            get => _SelectMemberModel;
        }

        public SelectCupMemberViewModel SelectCupMemberModel
        {
            get => _SelectCupMemberModel;

        }

        public ContestViewModel ContestModel 
        {
            get => _ContestModel;
        }

        public ContestRegistrationViewModel ContestRegistrationModel
        {
            get => _contestRegistrationModel;
        }

        public AboutViewModel AboutModel
        {
            get => _AboutModel;
        }

        public MemberManagementViewModel MemberManagementModel
        {
            get => _MemberManagementModel;
        }

        public MemberViewModel MemberModel
        {
            get => _MemberModel;
        }

        public ChangePasswordViewModel ChangePasswordModel
        {
            get => _ChangePasswordModel;
        }

        public SelectContestViewModel SelectContestModel
        {
            get => _SelectContestModel;
        }

        public ChangeLogViewModel ChangeLogModel
        {
            get => _ChangeLogModel;
        }

        public EvaluationViewModel EvaluationModel
        {
            get => _EvaluationModel;
        }

        public UpdateViewModel UpdateModel
        {
            get => _UpdateModel;
        }

        public ContestInfoViewModel ContestInfoModel
        {
            get => _ContestInfoModel;
        }


        /// <summary>
        /// Changing the view also raises CurrentViewModel and CanBack, because both are computed
        /// from this value and have no setters of their own.
        /// </summary>
        public Views.CupViews CurrentView
        {
            get => _CurrentView;
            set
            {
                _CurrentView = value;
                OnPropertyChanged(nameof(CurrentView));
                OnPropertyChanged(nameof(CurrentViewModel));
                OnPropertyChanged(nameof(CanBack));
            }
        }


        /// <summary>
        /// Cleared to null on logout; no validation is done when it is set.
        /// </summary>
        public CupObjects.Cup CurrentCup 
        { 
            get => _CurrentCup;
            set 
            {
                _CurrentCup = value;
                OnPropertyChanged(nameof(CurrentCup));            
            }
        }

        public string WebServer
        {
            get => _webServer;
            set
            {
                _webServer = value;
                OnPropertyChanged(nameof(WebServer));
            }
        }

        public bool IsDemo
        {
            get => isDemo;
            set
            {
                isDemo = value;
                OnPropertyChanged(nameof(IsDemo));
            }
        }

        public string Server
        {
            get => _server;
            set
            {
                _server = value;
                OnPropertyChanged(nameof(Server));
            }
        }
        /// <summary>
        /// Static, so it is shared by all instances; this class only stores it and never reads it.
        /// </summary>
        public static Views.MainView? MainView
        {
            get;
            set;
        }

        /// <summary>
        /// Maps the current view to its view model. Views without a case, including any added
        /// later, fall back to the main menu model. ContestInfoModel is not reachable through this
        /// switch.
        /// </summary>
        public ViewModelBase CurrentViewModel
        {
            get
            {
                // Some view models are also reachable through their own properties; those are not
                // returned here for any view value.
                switch (CurrentView)
                {
                    case Views.CupViews.About:
                        return AboutModel;
                    case Views.CupViews.AgeClasses:
                        return AgeClassesModel; 
                    case Views.CupViews.AgeClassesManagement:
                        return AgeClassesManagementModel;
                    case Views.CupViews.ChangePassword:
                        return ChangePasswordModel;
                    case Views.CupViews.Competition:
                        return CompetitionModel;
                    case Views.CupViews.Competitions:
                        return CompetitionsModel;
                    case Views.CupViews.Contest:
                        return ContestModel;
                    case Views.CupViews.ContestRegistration:
                        return ContestRegistrationModel;
                    case Views.CupViews.Cup:
                        return CupModel;
                    case Views.CupViews.CupMember:
                        return CupMemberModel;
                    case Views.CupViews.CupMemberManagement:
                        return CupMemberManagementModel;
                    case Views.CupViews.CupSelect:
                        return CupSelectModel;
                    case Views.CupViews.Customer:
                        return CustomerModel;
                    case Views.CupViews.CustomerManagement:
                        return CustomerManagementModel;
                    case Views.CupViews.Login:
                        return LoginModel;
                    case Views.CupViews.Member:
                        return MemberModel;
                    case Views.CupViews.MemberManagement:
                        return MemberManagementModel;
                    case Views.CupViews.Menu:
                        return MainMenuModel;
                    case Views.CupViews.SelectContest:
                        return SelectContestModel;
                    case Views.CupViews.SelectCupMember:
                        return SelectCupMemberModel;
                    case Views.CupViews.SelectMember:
                        return SelectMemberModel;
                    case Views.CupViews.User:
                        return UserModel;
                    case Views.CupViews.UserGroup:
                        return UserGroupModel;
                    case Views.CupViews.UserManagement:
                        return UserManagementModel;
                    case Views.CupViews.ChangeLog:
                        return ChangeLogModel;
                    case Views.CupViews.Update:
                        return UpdateModel;
                    case Views.CupViews.Evaluation:
                        return EvaluationModel;
                    
                    // For example, a view value with no case returns MainMenuModel, which makes
                    // BackAction call the main menu's CloseViewAction.
                    default:
                        return MainMenuModel;
                }
            }
        }

        public bool ShowLoading 
        {
            get => _ShowLoading;
            set
            {
                _ShowLoading = value;
                OnPropertyChanged(nameof(ShowLoading));
                OnPropertyChanged(nameof(EnableNormalGUI));
            }
        }


        /// <summary>
        /// The setter is private: the only way to show or hide the modal layer is to assign
        /// ModalContent.
        /// </summary>
        public bool ShowModal
        {
            get => _ShowModal;
            private set
            {
                _ShowModal = value;
                OnPropertyChanged(nameof(ShowModal));
                OnPropertyChanged(nameof(EnableNormalGUI));
            }
        }

        public Control? ModalContent
        {
            get => _ModalContent;
            set
            {
                _ModalContent = value;
                // Any non-null control turns the modal on and null turns it off, so ShowModal and
                // ModalContent cannot disagree through this property.
                ShowModal = _ModalContent != null;
                OnPropertyChanged(nameof(ModalContent));
            }
        }

        /// <summary>
        /// True only when neither the loading overlay nor a modal is active; for example,
        /// ShowLoading true with no modal gives false.
        /// </summary>
        public bool EnableNormalGUI 
        { 
            get => !ShowLoading && !ShowModal;  
        }

        public bool IsPortrait
        {
            get => isPortrait;
            set
            {
                isPortrait = value;
                OnPropertyChanged(nameof(IsPortrait));
                OnPropertyChanged(nameof(IsLandscape));
            }
        }

        /// <summary>
        /// Always the negation of IsPortrait, so it is notified from that setter instead of having
        /// a setter itself.
        /// </summary>
        public bool IsLandscape
        {
            get => !isPortrait;
        }

        public bool IsTablet
        {
            get => _IsTablet;
            set
            {
                _IsTablet = value;
                OnPropertyChanged(nameof(IsTablet));
                OnPropertyChanged(nameof(BigScreen));
            }
        }

        public bool BigScreen
        {
            // On Windows this is true whatever IsTablet says; on other systems it simply follows
            // IsTablet.
            get => IsTablet || OperatingSystem.IsWindows();
        }


        /// <summary>
        /// Exposed read-only; it is changed only by LoadAgeClasses.
        /// </summary>
        public ObservableCollection<AgeClass> AgeClasses => _AgeClasses;

        /// <summary>
        /// The age classes as combo box items: ID as key, name as text.
        /// </summary>
        public ComboBoxDataItems AgeClassesCBI
        {
            get
            {
                var items = new ComboBoxDataItems();
                foreach (var a in AgeClasses)
                {
                    items.Add(new ComboBoxDataItem(a.ID, a.Name));
                }
                return items;
            }
        }

        /// <summary>
        /// Returns null (the default for the reference type) when no age class has that ID; with
        /// duplicate IDs the first match wins.
        /// </summary>
        public AgeClass GetAgeClass(int id)
        {
            return AgeClasses.Where(a => a.ID == id).FirstOrDefault();
        }

        /// <summary>
        /// With changedAfter null it does a full reload; with a value it merges only the rows the
        /// client returns as changed after that time.
        /// </summary>
        public async Task LoadAgeClasses(DateTime? changedAfter)
        {
            if (!changedAfter.HasValue)
            {
                // The list is cleared before the request starts, so bound views show it empty
                // while the call is in progress, and it stays empty if the call returns null.
                _AgeClasses.Clear();
            }
            // A null result is treated as "nothing to apply" in both modes.
            var list = await Client.GetAgeClasses(changedAfter);
            if (list != null)
            {
                if (changedAfter.HasValue)
                {
                    // IDs are captured before the loop, so rows added during this merge are not in
                    // the snapshot.
                    var ids = _AgeClasses.Select(a => a.ID).ToList();
                    foreach (var g in list)
                    {
                        if (ids.Contains(g.ID))
                        {
                            // A changed row replaces the old one by removing it and appending the
                            // new one, so it moves to the end: with IDs 1,2,3 and a result of 2
                            // and 4, the order becomes 1,3,2,4.
                            _AgeClasses.Remove(_AgeClasses.Where(a => a.ID == g.ID).First());
                        }
                        _AgeClasses.Add(g);

                    }
                }
                else
                {
                    // In full mode the client's order is kept as returned.
                    _AgeClasses.AddRange(list);
                }
            }
        }

        public ObservableCollection<User> Users => _Users;

        /// <summary>
        /// Returns null when no user has that ID.
        /// </summary>
        public User GetUser(int id)
        {
            return Users.Where(a => a.ID == id).FirstOrDefault();
        }

        /// <summary>
        /// Same clear-or-merge rules as LoadAgeClasses, applied to Users.
        /// </summary>
        public async Task LoadUsers(DateTime? changedAfter)
        {
            if (!changedAfter.HasValue)
            {
                _Users.Clear();
            }
            var list = await Client.GetUsers(changedAfter);
            if (list != null)
            {
                if (changedAfter.HasValue)
                {
                    var ids = _Users.Select(a => a.ID).ToList();
                    foreach (var g in list)
                    {
                        if (ids.Contains(g.ID))
                        {
                            _Users.Remove(_Users.Where(a => a.ID == g.ID).First());
                        }
                        _Users.Add(g);

                    }
                }
                else
                {
                    _Users.AddRange(list);
                }
            }
        }

        public ObservableCollection<UserGroup> UserGroups => _UserGroups;

        public UserGroup GetUserGroup(int id)
        {
            return UserGroups.Where(a => a.ID == id).FirstOrDefault();
        }

        /// <summary>
        /// Same clear-or-merge rules as LoadAgeClasses, applied to UserGroups.
        /// </summary>
        public async Task LoadUserGroups(DateTime? changedAfter)
        {
            if (!changedAfter.HasValue)
            {
                _UserGroups.Clear();
            }
            var list = await Client.GetUserGroups(changedAfter);
            if (list != null)
            {
                if (changedAfter.HasValue)
                {
                    var ids = _UserGroups.Select(a => a.ID).ToList();
                    foreach (var g in list)
                    {
                        if (ids.Contains(g.ID))
                        {
                            _UserGroups.Remove(_UserGroups.Where(a => a.ID == g.ID).First());
                        }
                        _UserGroups.Add(g);

                    }
                }
                else
                {
                    _UserGroups.AddRange(list);
                }
            }
        }

        public ObservableCollection<Customer> Customers => _Customers;

        public CupObjects.Customer GetCustomer(int id)
        {
            return Customers.Where(a => a.ID == id).FirstOrDefault();
        }

        /// <summary>
        /// Same clear-or-merge rules as LoadAgeClasses, applied to Customers.
        /// </summary>
        public async Task LoadCustomers(DateTime? changedAfter)
        {
            if (!changedAfter.HasValue)
            {
                _Customers.Clear();
            }
            var list = await Client.GetCustomers(changedAfter);
            if (list != null)
            {
                if (changedAfter.HasValue)
                {
                    var ids = _Customers.Select(a => a.ID).ToList();
                    foreach (var g in list)
                    {
                        if (ids.Contains(g.ID))
                        {
                            _Customers.Remove(_Customers.Where(a => a.ID == g.ID).First());
                        }
                        _Customers.Add(g);

                    }
                }
                else
                {
                    _Customers.AddRange(list);
                }
            }
        }
        /// <summary>
        /// UTC start time of the last completed load; until LoadBaseData runs it is
        /// DateTime.MinValue, so the first timed refresh asks for everything changed after that and
        /// still goes through the merge path.
        /// </summary>
        DateTime lastLoad;
        public async Task LoadBaseData() 
        {
            // Stamped before the requests rather than after, so rows changed while loading fall
            // after this time and are fetched again by the next incremental refresh.
            lastLoad = DateTime.UtcNow;
            await LoadUserGroups(null);
            await LoadUsers(null);
            await LoadAgeClasses(null);
            await LoadCustomers(null);
        }

        /// <summary>
        /// Does nothing while no user is logged in, so ticks before login or after logout send no
        /// requests.
        /// </summary>
        private async void UpdateBaseData(object? o, EventArgs e)
        {
            if (CurrentUser != null)
            {
                // The new timestamp is taken before the four requests and stored only after all of
                // them finish; the next refresh therefore also covers changes made while this one
                // ran.
                var n = DateTime.UtcNow;
                await LoadUserGroups(lastLoad);
                await LoadUsers(lastLoad);
                await LoadAgeClasses(lastLoad);
                await LoadCustomers(lastLoad);
                lastLoad = n;
            }
        }
        #endregion

        #region Commands

        /// <summary>
        /// Each read creates a new RelayCommand; the same applies to the other command properties
        /// here.
        /// </summary>
        public ICommand LogoutCommand
        {
            get
            {
                return new RelayCommand(LogoutAction);
            }
        }

        /// <summary>
        /// The server logout is awaited first, then local state is cleared and the login screen is
        /// shown, with LoadData called after the view switch.
        /// </summary>
        public async void LogoutAction()
        {
            await Client.Logout();
            // Closes the separate info window, if one is open, so it does not stay on screen after
            // logout.
            CloseInfoWindow();
            CurrentUser = null;
            SessionID = null;
            CurrentCup = null;
            CurrentView = Views.CupViews.Login;
            LoginModel.LoadData();
        }


        public ICommand EditCurrentUserCommand
        {
            get
            {
                return new RelayCommand(EditCurrentUser);
            }
        }

        /// <summary>
        /// Does nothing if the user screen is already shown, so PreviousView is not overwritten
        /// with User itself.
        /// </summary>
        public async void EditCurrentUser() 
        {
            if(CurrentView == Views.CupViews.User)
            {
                return;
            }
            // Fetches the current user from the client again rather than using CurrentUser; if the
            // call returns null, the view does not change.
            var user = await Client.GetUser(CurrentUser.ID);
            if(user != null)
            {
                // PreviousView is set before the view switch so the user screen knows where to
                // return.
                UserModel.PreviousView = CurrentView;
                UserModel.FormUser = user;
                CurrentView = Views.CupViews.User;
            }
        }
        
        public ICommand ChangeCupCommand
        {
            get
            {
                return new RelayCommand(ChangeCupAction);
            }
        }

        /// <summary>
        /// Returns early when already on cup selection, which keeps PreviousView pointing at a
        /// different screen.
        /// </summary>
        public void ChangeCupAction()
        {
            if(CurrentView == Views.CupViews.CupSelect)
            {
                return;
            }
            CupSelectModel.PreviousView = CurrentView;
            CurrentView = Views.CupViews.CupSelect;
            // The cup list is loaded after the view has switched, not awaited here.
            CupSelectModel.LoadCups();
        }

        public ICommand ShowAboutCommand
        {
            get
            {
                return new RelayCommand(ShowAbout);
            }
        }

        /// <summary>
        /// Like the other navigation methods, it records the origin in PreviousView and ignores
        /// repeat calls while already on About.
        /// </summary>
        public void ShowAbout()
        {
            if (CurrentView == Views.CupViews.About)
            {
                return;
            }
            AboutModel.PreviousView = CurrentView;
            CurrentView = Views.CupViews.About;
        }


        public ICommand BackCommand
        {
            get
            {
                return new RelayCommand(BackAction);
            }
        }
        public bool CanBack 
        {
            // Login and the main menu are the roots of navigation, so neither has a screen to go
            // back to.
            get => CurrentView != CupViews.Login && CurrentView != CupViews.Menu;
        }

        /// <summary>
        /// The actual back step is left to the active view model's CloseViewAction, which uses its
        /// own PreviousView.
        /// </summary>
        public void BackAction()
        {
            if (!CanBack)
            {
                return;
            }
            CurrentViewModel.CloseViewAction();
        }


        #endregion

        /// <summary>
        /// Lazily created by the Update getter and then reused.
        /// </summary>
        Updater _updater = null;

        public Updater Update 
        {
            get
            {
                // Built on first access only; later reads return the same instance with the same
                // user agent.
                if (_updater == null)
                {
                    _updater = new Updater("YOUR_UPDATE_ID", AppVersion);
                    // Built from a fixed product name, the OS major and minor version and a fixed
                    // number; for OS version 10.0 it reads "(Windows NT 10.0; Version:50002)"
                    // after the name.
                    _updater.UserAgent = "TourCreator (Windows NT " + Environment.OSVersion.Version.Major + "." + Environment.OSVersion.Version.Minor + "; Version:" + 50002 + ")"; 
                }
                return _updater;
            }
        }

        /// <summary>
        /// async void: callers cannot await it, and it runs on after the update check completes.
        /// </summary>
        public async void SearchUpdate()
        {
            await Update.CheckForUpdate();

            if (Update.UpdateInfo != null)
            {
                // Prefers the info entry whose Language is "de".
                var info = Update.UpdateInfo.Info.Where(a => a.Language == "de").FirstOrDefault();
                if (info == null) info = Update.UpdateInfo.Info.Where(a => a.Language == "de").FirstOrDefault();
                // If no entry matched, takes the first entry of any language; with an empty list
                // info stays null and UsedInfo is left unchanged.
                if (info == null) info = Update.UpdateInfo.Info.FirstOrDefault();
                if (info != null)
                {
                    // Stores the chosen entry's URL on the update info for the update screen to
                    // use.
                    Update.UpdateInfo.UsedInfo = info.URL;
                }

               // The question is shown whenever UpdateInfo exists, even if no info entry was
               // found.
               var result = await ShowMessageBoxQuestion("Update verfügbar", "Es steht ein Update zur Verfügung. Soll dieses installiert werden?");
                // Any answer other than Yes leaves the current view unchanged.
                if(result == MessageResult.Yes)
                {
                    UpdateModel.PreviousView = CurrentView;
                    CurrentView = Views.CupViews.Update;
                }
            }
        }

        #region Info
        /// <summary>
        /// Null (the default of the class type) means no window is tracked.
        /// </summary>
        ContestInfoWnd infoWindow = default(ContestInfoWnd);


        /// <summary>
        /// Each read creates a new RelayCommand bound to ShowInfoWindow.
        /// </summary>
        public ICommand ShowInfoWindowCommand
        {
            get
            {
                return new RelayCommand(ShowInfoWindow);
            }
        }



        /// <summary>
        /// Creates and shows the window only on the first call. Later calls reuse the same window and
        /// bring it to the front.
        /// </summary>
        public void ShowInfoWindow()
        {
            if(infoWindow == default(ContestInfoWnd))
            {
                infoWindow = new ContestInfoWnd();
                infoWindow.Show();
            }
            infoWindow.Activate();
        }

        /// <summary>
        /// Drops the reference without calling Close, so the next ShowInfoWindow builds a new
        /// window; calling it while the window is still open leaves that window open but no longer
        /// tracked.
        /// </summary>
        public void SetInfoWindowClosed()
        {
            infoWindow = default(ContestInfoWnd);
        }

        /// <summary>
        /// Does nothing when no window is tracked; otherwise it closes the window and clears the
        /// reference, so a later ShowInfoWindow creates a fresh one.
        /// </summary>
        public void CloseInfoWindow() 
        {
            if (infoWindow != default(ContestInfoWnd))
            {
                infoWindow.Close();
                infoWindow = default(ContestInfoWnd);
            }
        }
        #endregion
    }
}
