/*
 * Binds this view to the shared main model's customer model, when one exists.
 */
using Avalonia.Controls;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views;

public partial class CustomerView : UserControl
{
    public CustomerView()
    {
        InitializeComponent();
        DataContext = ViewModelBase.MainModelS?.CustomerModel;
    }
}
