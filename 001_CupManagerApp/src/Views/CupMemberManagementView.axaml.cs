using Avalonia.Controls;
using Avalonia.Input;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views
{
    public partial class CupMemberManagementView : UserControl
    {
        public CupMemberManagementView()
        {
            InitializeComponent();
            // The view model comes from the shared MainModelS, and the null-conditional leaves
            // DataContext null when MainModelS is unset.
            DataContext = ViewModelBase.MainModelS?.CupMemberManagementModel;
            // The grid layout is restored under the same key that the Unloaded handler saves it
            // with, so both keys must match.
            dgMembers.LoadConfig("CupMemberManagementView");
            this.Unloaded += CupMemberManagementView_Unloaded;
        }

        private void CupMemberManagementView_Unloaded(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
            dgMembers.SaveConfig("CupMemberManagementView");
        }

        public CupMemberManagementViewModel? Model => ViewModelBase.MainModelS.CupMemberManagementModel;


        private void DataGrid_DoubleTapped(object? sender, TappedEventArgs e)
        {
            // Only taps whose source is a Border or TextBlock start editing; taps on other element
            // types are ignored.
            if (e.Source is Border || e.Source is TextBlock)
            {
                Model.EditItemAction();
            }
        }
    }
}
