/*
 * Lists the cups returned by the client and lets the user pick one as the current cup or start a
 * new one. LoadCups resets the selection and list before fetching; SelectCup makes the chosen cup
 * current and shows the menu, and CreateCup fills the cup form with a default cup for today before
 * switching to it. Closing goes back only when a cup is already current and otherwise logs out.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using CupClient;
using CupManagerApp.Views;

namespace CupManagerApp.ViewModels
{
    public class CupSelectViewModel : ViewModelBase
    {
        private ObservableCollection<CupObjects.Cup> _Cups;
        private CupObjects.Cup? _SelectedCup;

        public ObservableCollection<CupObjects.Cup> Cups => _Cups;

        /// <summary>
        /// The setter also raises CanSelectCup, because that property is derived from the selection
        /// and bindings have no other way to learn that it changed.
        /// </summary>
        public CupObjects.Cup? SelectedCup
        {
            get => _SelectedCup;
            set
            {
                _SelectedCup = value;
                OnPropertyChanged("SelectedCup");
                OnPropertyChanged("CanSelectCup");
            }
        }

        public CupSelectViewModel() : base()
        {
            _Cups = new ObservableCollection<CupObjects.Cup>();
        }

        public async void LoadCups()
        {
            MainModel.ShowLoading = true;

            SelectedCup = null;
            Cups.Clear();

            var list = await Client.GetCups();
            if (list != null)
            {
                foreach (var item in list)
                {
                    Cups.Add(item);
                }
            }
            else
            {
                await ShowMessageBoxError("Turniere laden", "Die Turniere konnten nicht geladen werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
            }

            MainModel.ShowLoading = false;
            // CanCreateCup reads the user's rights; raising it after each load refreshes any
            // binding to it.
            OnPropertyChanged("CanCreateCup");
        }

        public ICommand SelectCupCommand
        {
            get
            {
                // A new RelayCommand is built on each read and has no CanExecute, so SelectCup
                // checks CanSelectCup itself.
                return new RelayCommand(SelectCup);
            }
        }

        public bool CanSelectCup => SelectedCup != null;

        public void SelectCup()
        {
            if (!CanSelectCup)
            {
                return;
            }

            MainModel.CurrentCup = SelectedCup;
            MainModel.CurrentView = CupViews.Menu;
        }

        /// <summary>
        /// Without a current cup, closing this view logs the user out instead of returning.
        /// </summary>
        public override void CloseViewAction()
        {
            if (MainModel.CurrentCup != null)
            {
                base.CloseViewAction();
            }
            else
            {
                MainModel.LogoutAction();
            }
        }

        public ICommand CreateCupCommand
        {
            get
            {
                return new RelayCommand(CreateCup);
            }
        }

        public bool CanCreateCup => Rights.CanCreateCup;

        public void CreateCup()
        {
            if (!CanCreateCup)
            {
                return;
            }
            // The default cup runs today from 08:00 to 17:00 local time, stored as UTC; the
            // current time of day is discarded, so at 14:35 the result is still 08:00 to 17:00.
            DateTime start = DateTime.Now;
            start = new DateTime(start.Year, start.Month, start.Day, 8, 0, 0);
            DateTime end = new DateTime(start.Year, start.Month, start.Day, 17, 0, 0);

            MainModel.CupModel!.FormCup = new CupObjects.Cup() { Name = "Neues Turnier", StartDate = start.ToUniversalTime(), EndDate = end.ToUniversalTime() };
            // A user bound to a customer gets that customer preselected; other users start with
            // none and pick one in the form.
            MainModel.CupModel.SelectedCustomer = CurrentUser.CustomerID.HasValue ? MainModelS.GetCustomer(CurrentUser.CustomerID.Value): null;
            MainModel.CupModel.PreviousView = CupViews.CupSelect;
            MainModel.CurrentView = CupViews.Cup;
        }

    }
}
