using Avalonia.Controls;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views;

public partial class ChangeLogView : UserControl
{
    public ChangeLogView()
    {
        InitializeComponent();
        DataContext = ViewModelBase.MainModelS?.ChangeLogModel;
        // The menu opens this view without loading, so the history is fetched each time the view
        // is shown.
        Loaded += (s, e) => ViewModelBase.MainModelS?.ChangeLogModel.LoadData();
    }
}
