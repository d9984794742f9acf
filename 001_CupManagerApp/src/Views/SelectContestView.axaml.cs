using Avalonia.Controls;
using Avalonia.Input;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views
{
    public partial class SelectContestView : UserControl
    {
        public SelectContestView()
        {
            InitializeComponent();
            DataContext = ViewModelBase.MainModelS?.SelectContestModel;
        }

        public SelectContestViewModel? Model => ViewModelBase.MainModelS?.SelectContestModel;

        private void DataGrid_DoubleTapped(object? sender, TappedEventArgs e)
        {
            // Taps on the column header are no cell selection, so only taps on a cell's Border or
            // TextBlock select.
            if (e.Source is Border || e.Source is TextBlock)
            {
                Model?.SelectAction();
            }
        }
    }
}
