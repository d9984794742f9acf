using Avalonia.Controls;
using Avalonia.Input;
using CupManagerApp;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views;

public partial class AgeClassesManagementView : UserControl
{
    public AgeClassesManagementView()
    {
        InitializeComponent();
        DataContext = ViewModelBase.MainModelS?.AgeClassesManagementModel;
        // Restores the grid's saved layout under this key, and the unload handler saves under the
        // same key, so both strings must stay identical.
        Extends.LoadConfig(dgAgeClasses, "AgeClassesManagementView");
        this.Unloaded += AgeClassesManagementView_Unloaded;
    }

    private void AgeClassesManagementView_Unloaded(object sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        // Saving on unload captures whatever layout changes the user made while the view was
        // shown.
        Extends.SaveConfig(dgAgeClasses, "AgeClassesManagementView");
    }

    public CupManagerApp.ViewModels.AgeClassesManagementViewModel Model
    {
        get
        {
            return CupManagerApp.ViewModels.ViewModelBase.MainModelS.AgeClassesManagementModel;
        }
    }

    private void DataGrid_DoubleTapped(object sender, TappedEventArgs e)
    {
        // Only taps whose source element is a Border or TextBlock start editing; taps on any other
        // element type do nothing.
        if (e.Source is Border || e.Source is TextBlock)
        {
            Model.EditItemAction();
        }      
    }
}
