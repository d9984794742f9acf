/*
 * Binds this Avalonia view to the shared update view model and, on its first load only, starts
 * that model's install action.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Markup.Xaml;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views;

public partial class UpdateView : UserControl
{
    private bool first;
    public UpdateView()
    {
        first = true;
        InitializeComponent();
        DataContext = ViewModelBase.MainModelS?.UpdateModel;
        Loaded += UpdateView_Loaded;
    }

    private void UpdateView_Loaded(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        // Loaded can fire again each time the control is reattached, so this flag keeps the
        // install action to a single run.
        if (first)
        {
            first = false;
            ViewModelBase.MainModelS.UpdateModel.InstallAction();
        }
    }
}
