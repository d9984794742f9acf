/*
 * Mirrors ContestModel.FormCompetition into Competition by listening to its PropertyChanged event.
 * It exposes three flags that choose which info panel applies.
 */
using CupObjects;

namespace CupManagerApp.ViewModels
{
    public class ContestInfoViewModel : ViewModelBase
    {
        private Competition _competition;
        public Competition Competition
        {
            get { return _competition; }
            set { 
                _competition = value;
                OnPropertyChanged();
                OnPropertyChanged("ShowMemberInfo");
                OnPropertyChanged("ShowTeamInfo");
                OnPropertyChanged("ShowHighestValueInfo");
            }
        }

        public bool ShowMemberInfo
        {
            // Time and points contests show the member panel for individual competitions and the
            // team panel when TeamCompetition is set. Highest-value contests get a panel of their
            // own.
            get { return Competition != null && !Competition.TeamCompetition && (Competition.CompByPoints || Competition.CompByTime); }
        }
        public bool ShowTeamInfo
        {
            get { return Competition != null && Competition.TeamCompetition && (Competition.CompByPoints || Competition.CompByTime); }
        }        
        public bool ShowHighestValueInfo
        {
            get { return Competition != null && Competition.CompByHighestValue; }
        }

        public ContestInfoViewModel() : base()
        {
            // The handler runs on each later FormCompetition change. A value set before this
            // constructor runs is not copied in.
            MainModelS.ContestModel.PropertyChanged += ContestModel_PropertyChanged;
        }

        private void ContestModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "FormCompetition")
            {
                this.Competition = MainModelS.ContestModel.FormCompetition;
            }
        }
 
    }
}
