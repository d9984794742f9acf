/*
 * Avalonia user control with a nullable CompetitionStepResult styled property, which bindings and
 * styles can set from markup.
 */
using Avalonia;
using Avalonia.Controls;
using CupObjects;

namespace CupManagerApp.Views;

public partial class ContestStepView : UserControl
{
    public static readonly StyledProperty<CompetitionStepResult?> StepResultProperty =
        AvaloniaProperty.Register<ContestStepView, CompetitionStepResult?>(nameof(StepResult));

    public ContestStepView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The wrapper goes through GetValue and SetValue, so assignments raise property-change
    /// notifications.
    /// </summary>
    public CompetitionStepResult? StepResult
    {
        get { return GetValue(StepResultProperty); }
        set { SetValue(StepResultProperty, value); }
    }
}
