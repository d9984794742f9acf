/*
 * Keeps the shared competition view model's SelectedMembers in step with the rows picked in a
 * DataGrid, copying each selected CompetitionMember into a fresh list.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using CupManagerApp.ViewModels;
using CupObjects;
using System.Collections.Generic;


namespace CupManagerApp.Views
{
    public partial class CompetitionView : UserControl
    {
        public CompetitionView()
        {
            InitializeComponent();
            // If MainModelS is not yet set, DataContext stays null.
            DataContext = ViewModelBase.MainModelS?.CompetitionModel;
        }
        /// <summary>
        /// Reads the shared static model on every access, so it follows any later replacement of
        /// CompetitionModel.
        /// </summary>
        public CompetitionViewModel Model
        { get => ViewModelBase.MainModelS.CompetitionModel; }

        private void DataGrid_SelectionChanged(object? sender, SelectionChangedEventArgs e)  // EventHandler<SelectionChangedEventArgs>
        {
            if (sender is DataGrid grd && grd.SelectedItems != null)
            {
                // A new list is assigned on every change, so an empty selection yields an empty
                // list and items that are not CompetitionMember are skipped.
                List<CompetitionMember> mbrs = new List<CompetitionMember>();
                foreach (var i in grd.SelectedItems)
                {
                    if (i is CompetitionMember mbr)
                    {
                        mbrs.Add(mbr);
                    }
                }
                this.Model.SelectedMembers = mbrs;
            }
        }
    }
}
