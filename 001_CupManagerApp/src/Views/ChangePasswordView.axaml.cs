/*
 * Binds the view to the shared ChangePasswordModel, or to null when no main model exists.
 */
using Avalonia.Controls;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views;

public partial class ChangePasswordView : UserControl
{
    public ChangePasswordView()
    {
        InitializeComponent();
        DataContext = ViewModelBase.MainModelS?.ChangePasswordModel;
    }
}
