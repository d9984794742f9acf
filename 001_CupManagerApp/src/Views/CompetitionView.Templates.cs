/*
 * Builds, in code, the controls and data templates that the competition view shows for its items.
 * Each template wraps a factory that makes a new control and binds it by property path to whatever
 * item becomes its data context. Display and edit templates come in pairs: text for reading, and a
 * combo box or date picker for changing the team or join date. The team combo box takes its list
 * from `ViewModelBase.MainModelS`, so every item sees the same teams, while the selected team
 * still binds to the item's own `Team`.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using CupManagerApp.Controls;
using CupManagerApp.ViewModels;
using ReflectionBinding = Avalonia.Data.Binding;

namespace CupManagerApp.Views;

public partial class CompetitionView : UserControl
{
    private static Control CreateValueText()
    {
        var textBlock = new TextBlock();
        // The path "Value" is looked up on the data context at runtime, so any item type that has
        // a `Value` property works here.
        textBlock.Bind(TextBlock.TextProperty, new ReflectionBinding("Value"));
        return textBlock;
    }

    private static Control CreateNameText()
    {
        var textBlock = new TextBlock();
        textBlock.Bind(TextBlock.TextProperty, new ReflectionBinding("Name"));
        return textBlock;
    }

    private static Control CreateExcludeCheckBox()
    {
        var checkBox = new CheckBox();
        // `IsChecked` binds two-way by default, so ticking the box writes back to the item's
        // `Exclude`. The label comes from the nested `Competition.Name`.
        checkBox.Bind(ToggleButton.IsCheckedProperty, new ReflectionBinding("Exclude"));
        checkBox.Bind(ContentControl.ContentProperty, new ReflectionBinding("Competition.Name"));
        return checkBox;
    }

    private static Control CreateGroupView()
    {
        var groupView = new CompetitionGroupView();
        // The path "." binds the whole data context, so the group view receives the item itself as
        // its `Group`.
        groupView.Bind(CompetitionGroupView.GroupProperty, new ReflectionBinding("."));
        groupView.Margin = new Thickness(0, 4, 0, 4);
        groupView.HorizontalAlignment = HorizontalAlignment.Stretch;
        return groupView;
    }

    private static Control CreateTeamNameText()
    {
        var textBlock = new TextBlock();
        textBlock.Bind(TextBlock.TextProperty, new ReflectionBinding("Team.Name"));
        return textBlock;
    }

    private static Control CreateTeamComboBox()
    {
        var comboBox = new ComboBox();
        // Setting `Source` makes this path ignore the item's data context. The team list therefore
        // comes from the main model, while `SelectedItem` below still follows the item's `Team`.
        comboBox.Bind(ItemsControl.ItemsSourceProperty, new ReflectionBinding("CompetitionModel.FormCompetition.Teams")
        {
            Source = ViewModelBase.MainModelS
        });
        comboBox.Bind(SelectingItemsControl.SelectedItemProperty, new ReflectionBinding("Team"));
        // Each team in the drop-down is drawn through its `Name`.
        comboBox.ItemTemplate = new FuncDataTemplate<object>((_, _) => CreateNameText());
        return comboBox;
    }

    private static Control CreateJoinDateText()
    {
        var textBlock = new TextBlock();
        // Formats the date as two-digit day and month, four-digit year, separated by dots.
        textBlock.Bind(TextBlock.TextProperty, new ReflectionBinding("JoinDate")
        {
            StringFormat = "dd.MM.yyyy"
        });
        textBlock.VerticalAlignment = VerticalAlignment.Center;
        textBlock.Margin = new Thickness(5, 0, 5, 0);
        return textBlock;
    }

    private static Control CreateJoinDatePicker()
    {
        var datePicker = new CalendarDatePicker();
        // `SelectedDate` binds two-way by default, so picking a date writes back to `JoinDate`.
        datePicker.Bind(CalendarDatePicker.SelectedDateProperty, new ReflectionBinding("JoinDate"));
        return datePicker;
    }

    /// <summary>
    /// Each template ignores its data and name-scope arguments and makes a new control for every
    /// item. That control gets the item through the inherited data context.
    /// </summary>
    private static IDataTemplate CreateCompetitionTypeTemplate() => new FuncDataTemplate<object>((_, _) => CreateValueText());
    private static IDataTemplate CreateAgeClassTemplate() => new FuncDataTemplate<object>((_, _) => CreateNameText());
    private static IDataTemplate CreateExcludeCompetitionTemplate() => new FuncDataTemplate<object>((_, _) => CreateExcludeCheckBox());
    private static IDataTemplate CreateGroupTemplate() => new FuncDataTemplate<object>((_, _) => CreateGroupView());
    private static IDataTemplate CreateTeamCellTemplate() => new FuncDataTemplate<object>((_, _) => CreateTeamNameText());
    private static IDataTemplate CreateTeamEditTemplate() => new FuncDataTemplate<object>((_, _) => CreateTeamComboBox());
    private static IDataTemplate CreateRegistrationDateCellTemplate() => new FuncDataTemplate<object>((_, _) => CreateJoinDateText());
    private static IDataTemplate CreateRegistrationDateEditTemplate() => new FuncDataTemplate<object>((_, _) => CreateJoinDatePicker());
}
