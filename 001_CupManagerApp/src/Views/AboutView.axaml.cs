/*
 * Avalonia control that binds its markup to the shared about view model.
 */
using Avalonia.Controls;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views;

public partial class AboutView : UserControl
{
    public AboutView()
    {
        InitializeComponent();
        // Null if the shared main model is unset, leaving bindings empty.
        DataContext = ViewModelBase.MainModelS?.AboutModel;
    }
}
