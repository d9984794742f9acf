/*
 * Loads the cup member view and binds it to the shared member model.
 */
using Avalonia.Controls;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views;

public partial class CupMemberView : UserControl
{
    public CupMemberView()
    {
        InitializeComponent();
        // DataContext stays null if MainModelS is unset.
        DataContext = ViewModelBase.MainModelS?.CupMemberModel;
    }
}
