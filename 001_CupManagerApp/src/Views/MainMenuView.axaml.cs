/*
 * Binds this view to the shared main model's main menu model; it stays unbound while no main model
 * exists.
 */
using Avalonia.Controls;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views
{
    public partial class MainMenuView : UserControl
    {
        public MainMenuView()
        {
            InitializeComponent();
            DataContext = ViewModelBase.MainModelS?.MainMenuModel;
        }
    }
}
