/*
 * A user control that displays a competition group result supplied through the GroupResult styled
 * property. The property is registered with a default value, no inheritance, validation or
 * coercion, and bindings default to one-way.
 */
namespace CupManagerApp.Views
{
    using System;
    using Avalonia;
    using Avalonia.Controls;
    using Avalonia.Data;

    public partial class ContestGroupView : global::Avalonia.Controls.UserControl
    {
        /// <summary>
        /// GroupResultProperty
        /// </summary>
        public static readonly global::Avalonia.StyledProperty<global::CupObjects.CompetitionGroupResult> GroupResultProperty = global::Avalonia.AvaloniaProperty.Register<global::CupManagerApp.Views.ContestGroupView, global::CupObjects.CompetitionGroupResult>
        ("GroupResult", default(global::CupObjects.CompetitionGroupResult), default(bool), global::Avalonia.Data.BindingMode.OneWay, default(global::System.Func<global::CupObjects.CompetitionGroupResult, bool>), default(global::System.Func<global::Avalonia.AvaloniaObject, global::CupObjects.CompetitionGroupResult, global::CupObjects.CompetitionGroupResult>), default(bool));

        public ContestGroupView()
        {
            // Loads the control's markup, so child elements exist before any bound value is
            // applied.
            InitializeComponent();
        }

        /// <summary>
        /// GroupResult
        /// </summary>
        public global::CupObjects.CompetitionGroupResult GroupResult
        {
            get
            {
                // Reads through the property system, so the value may come from a binding or
                // style.
                return GetValue(GroupResultProperty);
            }
            set
            {
                // Writing here updates any bindings or styles that observe GroupResultProperty.
                SetValue(GroupResultProperty, value);
            }
        }
    }
}
