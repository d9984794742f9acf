/*
 * Binds this view to the shared main model's login model; it stays unbound while no main model
 * exists.
 */
using Avalonia.Controls;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views
{
    public partial class LoginView : UserControl
    {
        public LoginView()
        {
            InitializeComponent();
            DataContext = ViewModelBase.MainModelS?.LoginModel;
        }
    }
}
