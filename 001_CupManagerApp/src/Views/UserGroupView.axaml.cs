/*
 * Loads the control's markup, then binds it to the shared user-group model.
 */
using Avalonia.Controls;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views;

public partial class UserGroupView : UserControl
{
    public UserGroupView()
    {
        InitializeComponent();
        // DataContext becomes null if MainModelS is not set yet.
        DataContext = ViewModelBase.MainModelS?.UserGroupModel;
    }
}
