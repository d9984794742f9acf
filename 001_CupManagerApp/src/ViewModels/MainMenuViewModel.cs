/*
 * Main menu commands. Each Open action points the target view model's PreviousView back to the
 * menu, switches MainModel.CurrentView and usually triggers that model's LoadData. Editing the cup
 * instead fetches the current cup first and opens the cup form only when that fetch succeeds.
 */
using CommunityToolkit.Mvvm.Input;
using System.Windows.Input;

namespace CupManagerApp.ViewModels
{
    public class MainMenuViewModel : ViewModelBase
    {
        #region Commands
        public ICommand EditCupCommand
        {
            // Each read of the property builds a new RelayCommand. The same pattern is used by
            // every command below.
            get { return new RelayCommand(EditCupAction); }
        }

        public async void EditCupAction()
        {
            MainModel.ShowLoading = true;
            // Reloads the cup from the server rather than reusing MainModel.CurrentCup, so the
            // form edits fresh data.
            var cup = await Client.GetCup(MainModel.CurrentCup.ID);
            // On a null result the view stays on the menu with no message, and only the loading
            // flag is cleared.
            if(cup != null)
            {
                // PreviousView is set before FormCup and the view switch, so the cup form can
                // return to the menu.
                MainModel.CupModel.PreviousView = Views.CupViews.Menu;
                MainModel.CupModel.FormCup = cup;
                MainModel.CurrentView = Views.CupViews.Cup;
            }
            MainModel.ShowLoading = false;
        }

        public ICommand OpenUserManagementCommand
        {
            get { return new RelayCommand(OpenUserManagement); }
        }

        public void OpenUserManagement()
        {
            // PreviousView is set first so the opened screen can navigate back to the menu. The
            // view is switched before loading, so the screen is visible while its data loads.
            MainModel.UserManagementModel.PreviousView = Views.CupViews.Menu;
            MainModel.CurrentView = Views.CupViews.UserManagement;
            MainModel.UserManagementModel.LoadData();
        }

        public ICommand OpenAgeClassesCommand
        {
            get { return new RelayCommand(OpenAgeClasses); }
        }

        public void OpenAgeClasses()
        {
            MainModel.AgeClassesManagementModel.PreviousView = Views.CupViews.Menu;
            MainModel.CurrentView = Views.CupViews.AgeClassesManagement;
            MainModel.AgeClassesManagementModel.LoadData();
        }

        public ICommand OpenCustomersCommand
        {
            get { return new RelayCommand(OpenCustomers); }
        }

        public void OpenCustomers()
        {
            MainModel.CustomerManagementModel.PreviousView = Views.CupViews.Menu;
            MainModel.CurrentView = Views.CupViews.CustomerManagement;
            MainModel.CustomerManagementModel.LoadData();
        }

        public ICommand OpenCupMemberManagementCommand
        {
            get { return new RelayCommand(OpenCupMemberManagement); }
        }

        public void OpenCupMemberManagement()
        {
            MainModel.CupMemberManagementModel.PreviousView = Views.CupViews.Menu;
            MainModel.CurrentView = Views.CupViews.CupMemberManagement;
            MainModel.CupMemberManagementModel.LoadData();
        }

        public ICommand OpenCompetitionsCommand
        {
            get { return new RelayCommand(OpenCompetitions); }
        }

        public void OpenCompetitions()
        {
            MainModel.CompetitionsModel.PreviousView = Views.CupViews.Menu;
            MainModel.CurrentView = Views.CupViews.Competitions;
            MainModel.CompetitionsModel.LoadData();
        }
        public ICommand OpenContestCommand
        {
            get { return new RelayCommand(OpenContest); }
        }

        public void OpenContest()
        {
            MainModel.SelectContestModel.PreviousView = Views.CupViews.Menu;
            MainModel.CurrentView = Views.CupViews.SelectContest;
            MainModel.SelectContestModel.LoadData();
        }

        public ICommand OpenContestRegistrationCommand
        {
            get { return new RelayCommand(OpenContestRegistration); }
        }

        public void OpenContestRegistration()
        {
            MainModel.ContestRegistrationModel.PreviousView = Views.CupViews.Menu;
            MainModel.CurrentView = Views.CupViews.ContestRegistration;
            MainModel.ContestRegistrationModel.LoadData();
        }

        public ICommand OpenMemberManagementCommand
        {
            get { return new RelayCommand(OpenMemberManagement); }
        }

        public void OpenMemberManagement()
        {
            MainModel.MemberManagementModel.PreviousView = Views.CupViews.Menu;
            MainModel.CurrentView = Views.CupViews.MemberManagement;
            MainModel.MemberManagementModel.LoadData();
        }

        public ICommand OpenChangeLogCommand
        {
            get { return new RelayCommand(OpenChangeLog); }
        }

        /// <summary>
        /// Unlike the other entries, this one switches the view without calling any load method on
        /// the change-log model.
        /// </summary>
        public void OpenChangeLog()
        {
            MainModel.ChangeLogModel.PreviousView = Views.CupViews.Menu;
            MainModel.CurrentView = Views.CupViews.ChangeLog;            
        }

        public ICommand OpenEvaluationCommand
        {
            get { return new RelayCommand(OpenEvaluation); }
        }

        public void OpenEvaluation()
        {
            MainModel.EvaluationModel.PreviousView = Views.CupViews.Menu;
            // Here LoadData is called before the view switch. Because EvaluationViewModel.LoadData
            // is async void, it returns at its first await, having already set ShowLoading and
            // cleared its lists. The view therefore switches while loading continues.
            MainModel.EvaluationModel.LoadData();
            MainModel.CurrentView = Views.CupViews.Evaluation;
        }


        #endregion
    }
}
