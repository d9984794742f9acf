using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Input;
using CupManagerApp.ViewModels;
using CupObjects;

namespace CupManagerApp.Views
{
	public partial class CupSelectView : UserControl
	{
		public CupSelectView()
		{
			InitializeComponent();
			this.DataContext = ViewModelBase.MainModelS?.CupSelectModel;
			// Runs after InitializeComponent, which creates dgCups; the key matches SaveConfig so
			// the saved column layout comes back.
			dgCups.LoadConfig("CupSelectView");
			Unloaded += CupSelectView_Unloaded;
		}
		private void CupSelectView_Unloaded(object? sender, RoutedEventArgs e)
		{
			// Saves the column layout on unload for the next session.
			dgCups.SaveConfig("CupSelectView");
		}

		public CupSelectViewModel Model
		{
			get
			{
				return ViewModelBase.MainModelS.CupSelectModel;
			}
		}

		private void DataGrid_DoubleTapped(object? sender, TappedEventArgs e)
		{
			// if double click occurs on header of data grid, currently not consider as cell selection so use source directly
			if (e.Source is Border || e.Source is TextBlock)
				Model.SelectCup();
		}

	}
}
