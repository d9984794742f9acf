using CupClient;
using CupObjects;

namespace CupManagerApp.ViewModels
{
    /// <summary>
    /// Change history: the newest log entries of the current user's customer (all customers for a
    /// user without one). The view loads them when it is opened.
    /// </summary>
    public class ChangeLogViewModel : ViewModelBase
    {
        private ObservableCollectionEx<ChangeLog> _logs = new ObservableCollectionEx<ChangeLog>();
        public ObservableCollectionEx<ChangeLog> Logs
        {
            get { return _logs; }
        }

        public async void LoadData()
        {
            MainModel.ShowLoading = true;

            _logs.Clear();
            var list = await Client.GetLogs(CurrentUser.CustomerID, null, null, 1000);
            if (list != null)
            {
                _logs.AddRangeFast(list.OrderByDescending(a => a.ChangeDate));
            }
            else
            {
                await ShowMessageBoxError("Historie laden", "Die Historie konnte nicht geladen werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
            }
            MainModel.ShowLoading = false;
        }
    }
}
