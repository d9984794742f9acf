/*
 * Binds the member-management screen to the shared member view model. It restores the grid's saved
 * layout when constructed and saves it again when unloaded. Double taps on grid content call the
 * model's edit action.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views;

public partial class MemberManagementView : UserControl
{
    public MemberManagementView()
    {
        InitializeComponent();
        this.DataContext = ViewModelBase.MainModelS?.MemberManagementModel;
        Extends.LoadConfig(dgMembers, "MemberManagementView");
        this.Unloaded += MemberManagementView_Unloaded;
    }

    private void MemberManagementView_Unloaded(object? sender, RoutedEventArgs e)
    {
        // Uses the same key as the load in the constructor, so the layout saved here is the one
        // restored next time.
        Extends.SaveConfig(dgMembers, "MemberManagementView");
    }

    /// <summary>
    /// Gets the model.
    /// </summary>
    /// <value>The model.</value>
    public CupManagerApp.ViewModels.MemberManagementViewModel	? Model
    {
        get { return ViewModelBase.MainModelS.MemberManagementModel; }
    }

    private void DataGrid_DoubleTapped(object? sender, TappedEventArgs e)
    {
        // Only taps whose source is a Border or TextBlock start an edit; taps on any other element
        // do nothing.
        if (e.Source is Border || e.Source is TextBlock)
        {
            Model.EditItemAction();
        }
    }

}
