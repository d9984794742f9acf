/*
 * Sets up the contest screen: it clears the shared unsaved-changes flag, binds to the contest
 * model of the shared main model, restores saved members-grid settings, adds one column-menu entry
 * per grid column, and saves the grid settings when unloaded.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Controls.Templates;
using Avalonia.Interactivity;

namespace CupManagerApp.Views
{
    public partial class ContestView : UserControl
    {
        public ContestView()
        {
            InitializeComponent();
            
            ViewModels.ViewModelBase.UnsavedChanged = false;
            DataContext = ViewModels.ViewModelBase.MainModelS?.ContestModel;
            Extends.LoadConfig(dgMembers, "ContestView_Members");
            foreach (var col in dgMembers.Columns)
            {
                var item = BuildColumnMenuItem();
                // Each menu entry's DataContext is its own grid column.
                item.DataContext = col;
                miColumns.Items.Add(item);
            }
            icHighestValue.ItemTemplate = new FuncDataTemplate<ViewModels.ContestViewModel.HighestValueContestMember>((m, ns) => BuildResultEntry());
            Unloaded += ContestView_Unloaded;
        }

        private void ContestView_Unloaded(object? sender, RoutedEventArgs e)
        {
            // Uses the same key as the constructor's load, so settings round-trip.
            Extends.SaveConfig(dgMembers, "ContestView_Members");
        }

        public ViewModels.ContestViewModel? Model => ViewModels.ViewModelBase.MainModelS?.ContestModel;

    }
}
