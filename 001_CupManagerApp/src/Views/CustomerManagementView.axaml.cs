using Avalonia.Controls;
using Avalonia.Input;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views;

public partial class CustomerManagementView : UserControl
{
    public CustomerManagementView()
    {
        InitializeComponent();
        DataContext = ViewModelBase.MainModelS?.CustomerManagementModel;
    }

    private void DataGrid_DoubleTapped(object sender, TappedEventArgs e)
    {
        // Like the other lists, only a tap on a cell's Border or TextBlock opens the editor.
        if (e.Source is Border || e.Source is TextBlock)
        {
            ViewModelBase.MainModelS.CustomerManagementModel.EditItemAction();
        }
    }
}
