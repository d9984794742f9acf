/*
 * Competition list view: it binds to the shared CompetitionsModel, restores the grid's layout
 * under the key "CompetitionsView" when built, saves it on unload, and opens the editor on a
 * double tap.
 */
using Avalonia.Controls;
using Avalonia.Input;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views
{
    public partial class CompetitionsView : UserControl
    {
        public CompetitionsView()
        {
            InitializeComponent();
            DataContext = ViewModelBase.MainModelS?.CompetitionsModel;
            dgCompetitions.LoadConfig("CompetitionsView");
            this.Unloaded += CompetitionsView_Unloaded;
        }

        private void CompetitionsView_Unloaded(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
            dgCompetitions.SaveConfig("CompetitionsView");
        }

        public CompetitionsViewModel Model => ViewModelBase.MainModelS.CompetitionsModel;

        private void dgCompetitions_DoubleTapped(object? sender, TappedEventArgs e)
        {
            // Only a tap on a cell's Border or TextBlock opens the editor; other sources are
            // ignored.
            if (e.Source is Border || e.Source is TextBlock)
            {
                Model.EditCompetitionAction();
            }
        }
    }
}
