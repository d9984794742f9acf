/*
 * Code-behind for the group editor. The edited CompetitionGroup comes in through the Group styled
 * property, and the click handlers change that group's Steps collection or remove the group from
 * its parent competition.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using CupObjects;

namespace CupManagerApp.Controls;

/// <summary>
/// Edits one group of a competition: name, description, type and its steps.
/// </summary>
public partial class CompetitionGroupView : UserControl
{
    public static readonly StyledProperty<CompetitionGroup> GroupProperty =
        AvaloniaProperty.Register<CompetitionGroupView, CompetitionGroup>(nameof(Group));

    /// <summary>
    /// Display texts keyed by the group type's int value; only the standard type has an entry.
    /// </summary>
    public static Dictionary<int, string> GroupTypeNames { get; } = new()
    {
        { (int)GroupTypes.Standard, "Standard" },
    };

    /// <summary>
    /// Display texts for each step type, keyed by the enum's int value.
    /// </summary>
    public static Dictionary<int, string> StepTypeNames { get; } = new()
    {
        { (int)StepTypes.Points, "Punkte" },
        { (int)StepTypes.Time, "Zeit" },
        { (int)StepTypes.PointFault, "Fehler (Punktabzug)" },
        { (int)StepTypes.TimeFault, "Fehler (Strafzeit)" },
        { (int)StepTypes.Text, "Text" },
        { (int)StepTypes.TextAndPoints, "Text und Punkte" },
        { (int)StepTypes.Value, "Wert" },
        { (int)StepTypes.PointsByMultiply, "Anzahl × Punkte" },
    };

    public CompetitionGroupView()
    {
        InitializeComponent();
    }

    public CompetitionGroup Group
    {
        get { return GetValue(GroupProperty); }
        set { SetValue(GroupProperty, value); }
    }

    private void AddStep_Click(object sender, RoutedEventArgs e)
    {
        // New steps go at the end: Sort takes the current count, so with three steps the new one
        // gets Sort 3. The step refers to its group both by ID and by reference.
        Group.Steps.Add(new CompetitionStep() { CompetitionGroupID = Group.ID, Sort = Group.Steps.Count, Name = "Neuer Schritt", StepTypeEnum = StepTypes.Points, ParentGroup = Group });
    }

    private void RemoveStep_Click(object sender, RoutedEventArgs e)
    {
        // The step is the DataContext of the clicked control, that is the row's item; any other
        // sender is ignored.
        if (sender is Control { DataContext: CompetitionStep step })
            Group.Steps.Remove(step);
    }

    private void RemoveGroup_Click(object sender, RoutedEventArgs e)
    {
        // A group with no parent competition is left in place.
        Group.ParentCompetition?.Groups.Remove(Group);
    }
}
