using Avalonia.Controls;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views;

public partial class CupView : UserControl
{
    public CupView()
    {
        InitializeComponent();
        // DataContext stays null if MainModelS is unset when constructed.
        DataContext = ViewModelBase.MainModelS?.CupModel;
    }
}
