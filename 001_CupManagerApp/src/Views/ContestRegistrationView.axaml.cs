/*
 * Binds the view to the shared main model's contest registration model, loading the dgMembers
 * configuration when built and saving it again on unload.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views
{
    public partial class ContestRegistrationView : UserControl
    {
        public ContestRegistrationView()
        {
            InitializeComponent();
            DataContext = ViewModelBase.MainModelS?.ContestRegistrationModel;
            Extends.LoadConfig(dgMembers, "ContestRegistrationView");
            this.Unloaded += ContestRegistrationView_Unloaded;
        }

        private void ContestRegistrationView_Unloaded (object? sender, RoutedEventArgs e)
        {
            // The key must match the one passed to LoadConfig in the constructor, or saved
            // settings won't be read back.
            Extends.SaveConfig(dgMembers, "ContestRegistrationView");
        }
    }
}
