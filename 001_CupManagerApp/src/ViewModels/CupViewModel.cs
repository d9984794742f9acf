/*
 * Backs the cup form: FormCup holds the cup being edited, and its UTC start and end are split into
 * local date and time properties the view binds to. Setting FormCup fills those four fields
 * through LoadDates; SaveAction writes them back through SaveDates before sending the cup to the
 * client, which updates an existing cup or creates a new one. The date setters keep the end date
 * at or after the start date. On success the returned cup becomes the current cup and the view
 * switches to the menu.
 */
using System;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using CupClient;
using CupManagerApp.Views;
using CupObjects;

namespace CupManagerApp.ViewModels
{
    public class CupViewModel : ViewModelBase
    {
        #region Members
        private Cup? _FormCup;

        #region Date Time

        private DateTime _startDate;
        private TimeSpan _startTime;

        private DateTime _endDate;
        private TimeSpan _endTime;

        #endregion Date Time

        #endregion Members

        #region Properties

        /// <summary>
        /// Setting the cup also reloads the date fields and raises SelectedCustomer, since both are
        /// derived from the cup; setting null leaves the date fields at their last values.
        /// </summary>
        public Cup? FormCup { get=>_FormCup;
            set
            {
                _FormCup = value;
                OnPropertyChanged("FormCup");
                LoadDates();
                OnPropertyChanged("SelectedCustomer");
            }
        }

        #region Date Time
        /// <summary>
        /// A start after the end date moves the end up to match: start on the 12th with end on the
        /// 10th sets end to the 12th. EndDate's own check then finds them equal and stops, so the
        /// two setters do not call each other endlessly.
        /// </summary>
        public DateTime StartDate
        {
            get => _startDate;
            set
            {
                _startDate = value;
                if (_endDate < _startDate)
                {
                    EndDate = _startDate;
                }
                OnPropertyChanged("StartDate");
            }
        }

        public TimeSpan StartTime
        {
            get => _startTime;
            set
            {
                _startTime = value;
                OnPropertyChanged("StartTime");
            }
        }

        /// <summary>
        /// Mirror of StartDate: an end before the start pulls the start back to it. Only the dates
        /// are compared, so equal dates with an end time before the start time are not corrected
        /// here.
        /// </summary>
        public DateTime EndDate
        {
            get => _endDate;
            set
            {
                _endDate = value;
                if (_startDate > _endDate)
                {
                    StartDate = _endDate;
                }
                OnPropertyChanged("EndDate");
            }
        }

        public TimeSpan EndTime
        {
            get => _endTime;
            set
            {
                _endTime = value;
                OnPropertyChanged("EndTime");
            }
        }
        #endregion Date Time

        public bool CanSelectCustomer => !CurrentUser.CustomerID.HasValue;

        /// <summary>
        /// Derived from FormCup.CustomerID through MainModel's lookup; setting null changes nothing
        /// but still raises the notification.
        /// </summary>
        public Customer? SelectedCustomer
        {
            get
            {
                if (FormCup != null)
                {
                    return MainModel.GetCustomer(FormCup.CustomerID);
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    FormCup!.CustomerID = value.ID;
                }
                OnPropertyChanged("SelectedCustomer");
            }
        }

        #endregion Properties

        #region Methodes

        /// <summary>
        /// StartDate is set before EndDate, and its setter may move EndDate while the old end is
        /// still held; the EndDate assignment that follows overwrites it with the loaded end.
        /// </summary>
        private void LoadDates()
        {
            if (FormCup != null)
            {
                DateTime start = FormCup.StartDate.ToLocalTime();
                StartDate = start.Date;
                StartTime = start.TimeOfDay;

                DateTime end = FormCup.EndDate.ToLocalTime();
                EndDate = end.Date;
                EndTime = end.TimeOfDay;
            }
        }

        private void SaveDates()
        {
            if (FormCup != null)
            {
                // Seconds are dropped: a start time of 09:30:45 is saved as 09:30:00 local, then
                // converted to UTC.
                DateTime start = new DateTime(StartDate.Year, StartDate.Month, StartDate.Day, StartTime.Hours, StartTime.Minutes, 0, DateTimeKind.Local);
                FormCup.StartDate = start.ToUniversalTime();
                DateTime end = new DateTime(EndDate.Year, EndDate.Month, EndDate.Day, EndTime.Hours, EndTime.Minutes, 0, DateTimeKind.Local);
                FormCup.EndDate = end.ToUniversalTime();
            }
        }

        #endregion Methodes

        #region Commands
        #region Save

        public ICommand SaveCommand
        {
            get
            {
                return new RelayCommand(SaveAction);
            }
        }

        /// <summary>
        /// New cups need the create right and existing cups the write right; a blank name blocks
        /// saving in both cases.
        /// </summary>
        public bool CanSave
        {
            get
            {
                return FormCup != null && !string.IsNullOrWhiteSpace(FormCup.Name) && ( (FormCup.IsNewObject && Rights.CanCreateCup)  || (!FormCup.IsNewObject && Rights.CanWriteCup) );
            }
        }

        public async void SaveAction()
        {
            if (!CanSave)
            {
                return;
            }
            SaveDates();
            MainModel.ShowLoading = true;
            if(!FormCup!.IsNewObject)
            {
                // An update sends a new Cup built from FormCup, whereas a create sends FormCup
                // itself.
                var msg = await Client.UpdateCup(new Cup(FormCup, false));
                if (msg != null)
                {
                    MainModel.CurrentCup = msg;
                    FormCup = null;
                    MainModel.CurrentView= CupViews.Menu;
                }
                else
                {
                    await ShowMessageBoxError("Turnier speichern", "Das Turnier konnte nicht gespeichert werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                }
            }
            else
            {
                // Users bound to a customer always create cups for that customer, overriding any
                // customer chosen in the form.
                if(CurrentUser.CustomerID.HasValue)
                {
                    FormCup.CustomerID = CurrentUser.CustomerID.Value;
                }
                var msg = await Client.CreateCup(FormCup);
                if (msg != null)
                {
                    MainModel.CurrentCup = msg;
                    FormCup = null;
                    MainModel.CurrentView = CupViews.Menu;
                }
                else
                {
                    await ShowMessageBoxError("Turnier anlegen", "Das neue Turnier konnte nicht gespeichert werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                }
            }
            MainModel.ShowLoading = false;
        }

        #endregion
        #endregion Commands

        public override void CloseViewAction()
        {
            // Clearing the form first makes SelectedCustomer read null until a new cup is set.
            FormCup = null;
            base.CloseViewAction();
        }
    }
}
