/*
 * Loads the view's markup, then binds it to the static main model's user model.
 */
using Avalonia.Controls;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views
{
    public partial class UserView : UserControl
    {
        public UserView()
        {
            InitializeComponent();
            // If MainModelS is null at construction, DataContext is set to null.
            DataContext = ViewModelBase.MainModelS?.UserModel;
        }
    }
}
