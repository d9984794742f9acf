/*
 * Backs the form for a single cup member: when a form item is set it loads that member's
 * competition entries and the cup's competitions, links each entry to its competition and shows
 * them in Competitions. Saving creates or updates the member through the client depending on
 * IsNewObject, and on success clears the form, returns to the previous view and reloads the cup
 * member list.
 */
using System.Linq;
using CupClient;
using CupObjects;

namespace CupManagerApp.ViewModels
{
    public class CupMemberViewModel : FormViewModelBase<CupMember>
    {
        #region Members

        /// <summary>
        /// Filled only by FormItemChanged and cleared on every form change, including a change to
        /// null.
        /// </summary>
        private ObservableCollectionEx<CompetitionMember> _competitions;
        public ObservableCollectionEx<CompetitionMember> Competitions => _competitions;

        #endregion Members

        public CupMemberViewModel() : base()
        {
            _competitions = new ObservableCollectionEx<CompetitionMember>();
        }

        #region FormCup

        protected async override void FormItemChanged(CupMember? oldItem, CupMember? newItem)
        {
            base.FormItemChanged(oldItem, newItem);
            _competitions.Clear();
            if (newItem != null)
            {
                // Two requests are needed: the member's entries carry only a CompetitionID, and
                // the full competitions come from a second request for the whole cup. If either
                // returns null the list stays empty and no message is shown.
                var cmList = await Client.GetCompetitionsByMember(newItem.CupID, newItem.MemberID);
                if (cmList != null)
                {
                    var competitions = await Client.GetCompetitions(newItem.CupID, null);
                    // A load that a newer form item has overtaken adds nothing to its list.
                    if (competitions != null && FormItem == newItem)
                    {
                        foreach (var cm in cmList)
                        {
                            // An entry whose CompetitionID is not among the cup's competitions
                            // gets a null Competition.
                            cm.Competition = competitions.Where(a => a.ID == cm.CompetitionID).FirstOrDefault();
                        }
                        _competitions.AddRangeFast(cmList!);
                    }
                }
            }
        }

        #endregion FormCup

        #region Save

        /// <summary>
        /// Both branches share the same success path; on failure the form stays open with its data
        /// so the user can try again.
        /// </summary>
        public override async void SaveAction()
        {
            MainModel.ShowLoading = true;

            if (FormItem!.IsNewObject)
            {
                var msg = await Client.AddCupMember(FormItem);
                if (msg != null)
                {
                    FormItem = null;
                    MainModel.CurrentView = PreviousView;
                    MainModel.CupMemberManagementModel!.LoadData();
                }
                else
                {
                    await ShowMessageBoxError("Teilnehmer anlegen", "Der neue Teilnehmer konnte nicht angelegt werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                }
            }
            else
            {
                var msg = await Client.UpdateCupMember(FormItem);
                if (msg != null)
                {
                    FormItem = null;
                    MainModel.CurrentView = PreviousView;
                    MainModel.CupMemberManagementModel!.LoadData();
                }
                else
                {
                    await ShowMessageBoxError("Teilnehmer speichern", "Der Teilnehmer konnte nicht gespeichert werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                }
            }
            MainModel.ShowLoading = false;
        }
        #endregion
    }
}
