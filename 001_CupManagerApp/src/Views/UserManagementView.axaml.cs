/*
 * Ties a user-management screen to the shared view model, restores and saves column settings of
 * its two grids under fixed keys, and turns double taps into edit actions.
 */
using Avalonia.Controls;
using Avalonia.Input;

namespace CupManagerApp.Views
{
	public partial class UserManagementView : UserControl
	{
		public UserManagementView()
		{
			InitializeComponent();
			DataContext = ViewModels.ViewModelBase.MainModelS?.UserManagementModel;
			Extends.LoadConfig(dgUsers, "UserManagementView_User");
			Extends.LoadConfig(dgUserGroups, "UserManagementView_UserGroup");
			// Saving on unload pairs with the loads above, so each grid must use the same key in
			// both places.
			Unloaded += UserManagementView_Unloaded;
		}

		private void UserManagementView_Unloaded(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
		{
			Extends.SaveConfig(dgUsers, "UserManagementView_User");
			Extends.SaveConfig(dgUserGroups, "UserManagementView_UserGroup");
		}

		public ViewModels.UserManagementViewModel Model
		{
			get { return ViewModels.ViewModelBase.MainModelS.UserManagementModel; }
		}

		private void dgUserGroups_DoubleTapped(object? sender, TappedEventArgs e)
		{
			// Only taps whose source is a Border or TextBlock start an edit; taps from other
			// element types are ignored.
			if (e.Source is Border || e.Source is TextBlock)
			{
				Model.EditUserGroupAction();
			}
		}

		private void dgUsers_DoubleTapped(object? sender, TappedEventArgs e)
		{
			if (e.Source is Border || e.Source is TextBlock)
			{
				Model.EditUserAction();
			}
		}
	}
}
