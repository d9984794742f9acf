/*
 * Binds the view to the shared AgeClassesModel, or to null when no main model exists.
 */
using Avalonia.Controls;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views;

public partial class AgeClassesView : UserControl
{
    public AgeClassesView()
    {
        InitializeComponent();
        DataContext = ViewModelBase.MainModelS?.AgeClassesModel;
    }
}
