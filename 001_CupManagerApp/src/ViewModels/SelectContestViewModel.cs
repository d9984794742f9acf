/*
 * Lists the unfinished, active competitions of the current cup so one can be picked and opened in
 * the contest view. LoadData fetches them into DataList. When none qualify but some exist, it may
 * offer to mark the cup itself finished and then close the view. DataFilter applies the search
 * text to competition names, and SelectAction hands the selection to the contest model before
 * switching views.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CupObjects;

namespace CupManagerApp.ViewModels
{
    public class SelectContestViewModel : ListViewModelBase<CupObjects.Competition>
    {

        public SelectContestViewModel()
        {
        }

        /// <summary>
        /// Adds a CanSelect notification to the base menu refresh so the select command's state
        /// follows the selection.
        /// </summary>
        protected override void UpdateMenu()
        {
            base.UpdateMenu();

            OnPropertyChanged("CanSelect");
        }

        protected override bool DataFilter(CupObjects.Competition item) 
        {            
            // Blank or whitespace search text shows every loaded competition.
            if (!string.IsNullOrWhiteSpace(SearchText))
            {
                return (FilterObservableCollection<Competition>.SearchCompare(SearchText, item.Name));
            }
            return true;
        }

        /// <summary>
        /// Shows the loading indicator for the whole sequence, including any dialogs, and clears
        /// selection and list first so stale entries never show.
        /// </summary>
        public async override void LoadData()
        {
            MainModel.ShowLoading = true;
            SelectedItem = null;
            DataList.Clear();

            var comps = await Client.GetCompetitions(MainModel.CurrentCup.ID);
            if (comps!=null)
            {
                // Only competitions that are both unfinished and active are listed.
                DataList.AddRangeFast(comps.Where(a => !a.IsFinished && a.Active));
                // Offers to finish the cup only when every fetched competition was filtered out,
                // at least one exists, the cup is not yet finished and the user may write cups.
                if (DataList.Count==0 && comps.Count>0 && !MainModel.CurrentCup.IsFinished && Rights.CanWriteCup)
                {
                    var result = await ShowMessageBoxQuestion("Turnier abschließen", "Alle Prüfungen des Turnieres wurden abgeschlosse. Möchtest du auch das Turnier abschließen?");
                    if (result== MessageResult.Yes)
                    {
                        // Fetches the cup fresh instead of changing MainModel.CurrentCup, and only
                        // replaces CurrentCup with what UpdateCup returns.
                        var newCup = await Client.GetCup(MainModel.CurrentCup.ID);
                        if (newCup is object)
                        {
                            newCup = new Cup(newCup, false);
                            newCup.IsFinished = true;
                            if(await Client.UpdateCup(newCup) is Cup finishedCup)
                            {
                                MainModel.CurrentCup = finishedCup;
                                CloseViewAction();
                            }
                            else
                                await ShowMessageBoxError($"Turnier abschließen", "Das Turnier konnte nicht abgeschlossen werden."+(!string.IsNullOrWhiteSpace(Client.LastError)? "\r\n"+Client.LastError : ""));
                        }
                        else
                            await ShowMessageBoxError($"Turnier abschließen", "Das Turnier konnte nicht abgeschlossen werden."+ (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError :""));
                    }
                }
            }
            else
                await ShowMessageBoxError($"Prüfungsliste", "Die Prüfungsliste konnte nicht geladen werden."+(!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));

            // Runs on every path, including failures, so the indicator is always turned off.
            MainModel.ShowLoading = false;
        }

        public System.Windows.Input.ICommand SelectCommand { get => new RelayCommand(SelectAction); }

        public bool CanSelect { get => SelectedItem is not null; }
        public void SelectAction()
        {
            if (!CanSelect)
                return;

            // PreviousView must be recorded before CurrentView changes, or the contest view would
            // store itself as the view to return to.
            MainModel.ContestModel.PreviousView = MainModel.CurrentView;
            MainModel.ContestModel.SelectedCompetition = SelectedItem;

            MainModel.CurrentView = Views.CupViews.Contest;            
        }

        /// <summary>
        /// Intentionally empty: this list only selects, it offers no add, edit or delete.
        /// </summary>
        public override void AddItemAction()
        {
        }

        public override void EditItemAction()
        {
        }

        public override void DeleteItemAction()
        {
        }
    }
}
