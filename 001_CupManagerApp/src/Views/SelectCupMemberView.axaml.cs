/*
 * Code-behind for a view that binds to the shared main model's member-selection view model and,
 * whenever the data grid's selection changes, copies the selected CupMember rows into that model.
 */
using System.Collections.Generic;
using Avalonia.Controls;
using CupManagerApp.ViewModels;
using CupObjects;

namespace CupManagerApp.Views;

public partial class SelectCupMemberView : UserControl
{
    public SelectCupMemberView()
    {
        InitializeComponent();
        // If MainModelS is null, DataContext is left null.
        DataContext = ViewModelBase.MainModelS?.SelectCupMemberModel;
    }

    public SelectCupMemberViewModel Model
    {
        get { return ViewModelBase.MainModelS.SelectCupMemberModel; }
    }

    private void DataGrid_SelectionChanged(object? sender, SelectionChangedEventArgs e)
    {
        if ((sender is DataGrid dataGrid) && (dataGrid.SelectedItems != null))
        {
            List<CupMember> members = [];
            foreach(var item in dataGrid.SelectedItems)
            {
                if (item is CupMember member)
                    members.Add(member);
            }
            // A new list is assigned on each change, so items that are not CupMember are dropped.
            Model.SelectedMembers = members;
        }
    }
}
