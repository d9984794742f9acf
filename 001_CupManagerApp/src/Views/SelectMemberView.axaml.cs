/*
 * Shows a grid of members bound to the shared selection view model and restores and saves the
 * grid's layout under the "SelectMemberView" key. Each selection change copies the selected Member
 * rows into the model.
 */
using Avalonia.Controls;
using CupManagerApp;
using CupManagerApp.ViewModels;
using System.Collections.Generic;
using CupObjects;

namespace CupManagerApp.Views;

public partial class SelectMemberView : UserControl
{
    public SelectMemberView() {
        InitializeComponent();
        DataContext = ViewModelBase.MainModelS?.SelectMemberModel;
        Extends.LoadConfig(dgMembers, "SelectMemberView");
        // Saving on unload uses the same key as the load above, so layout changes persist.
        Unloaded += SelectMemberView_Unloaded;
    }
    private void SelectMemberView_Unloaded(object? sender, Avalonia.Interactivity.RoutedEventArgs e) {
        Extends.SaveConfig(dgMembers, "SelectMemberView");
    }
    public SelectMemberViewModel Model { get { return ViewModelBase.MainModelS.SelectMemberModel; } }
    private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e) {
        DataGrid? dataGrid = sender as DataGrid;
        if (dataGrid != null)
            if (dataGrid.SelectedItems != null) {
                // Rebuilt on every change, so the model always receives a new list. Non-Member
                // items are skipped.
                List<Member> selectedList = []; 
                foreach (var item in dataGrid.SelectedItems) {
                    Member? m = item as Member;
                    if (m != null) {
                        selectedList.Add(m);
                    }
                }
                Model.SelectedMembers = selectedList;
            }


    }
}
