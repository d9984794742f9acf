/*
 * Builds Avalonia controls in code instead of markup: a two-row result entry for one contest
 * participant, and a checkable menu item that toggles a column's visibility. Every binding path is
 * relative, so the controls show whatever item becomes their data context. The exception is the
 * "Fehler:" label, which reads the shared MainModelS object directly.
 */
using CommunityToolkit.Mvvm.Messaging;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.VisualTree;
using CupClient;
using CupManagerApp.ViewModels;
using CupObjects;
using System;
using Avalonia.Controls.Shapes;
using Avalonia;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Layout;
using Avalonia.Media;

namespace CupManagerApp.Views;

public partial class ContestView : UserControl
{
    /// <summary>
    /// Only Android and iOS count as mobile; every other OS gets the desktop sizes.
    /// </summary>
    private static bool IsMobileFormFactor => OperatingSystem.IsAndroid() || OperatingSystem.IsIOS();

    /// <summary>
    /// For example, the labels use 15 on Android and 20 on Windows. The value is read each time an
    /// entry is built, so every entry picks it up.
    /// </summary>
    private static double EntryFontSize => IsMobileFormFactor ? 15 : 20;

    private static Control BuildResultEntry()
    {
        // Binding IsVisible to the item's Visible hides the whole entry, including its bottom
        // margin. The bottom-only border thickness draws a separator line under each entry.
        var border = new Border
        {
            Margin = new Thickness(0, 0, 0, 6),
            Padding = new Thickness(0, 0, 0, 4),
            BorderThickness = new Thickness(0, 0, 0, 1),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            [!Visual.IsVisibleProperty] = new Binding("Visible")
        };
        // The brush follows the resource through an observable rather than a one-time lookup, so
        // it updates if the resource changes once the border is in the tree.
        border.Bind(Border.BorderBrushProperty, border.GetResourceObservable("FormBorderBrush"));

        var grid = new Grid
        {
            HorizontalAlignment = HorizontalAlignment.Stretch
        };
        grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
        grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
        grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Auto));
        // Grids whose columns share this group name in a shared-size scope get the same width for
        // the name column, so the entries line up.
        grid.ColumnDefinitions.Add(new ColumnDefinition { SharedSizeGroup = "MaxValueNameCol2" });
        grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Auto));
        border.Child = grid;

        var startNumberBackground = new Ellipse
        {
            Width = 40,
            Height = 30,
            VerticalAlignment = VerticalAlignment.Center
        };
        // Spanning both rows centres the ellipse beside both the rider line and the horse line.
        Grid.SetRowSpan(startNumberBackground, 2);
        startNumberBackground.Bind(Shape.FillProperty, startNumberBackground.GetResourceObservable("StartNumber2BackroundBrush"));
        grid.Children.Add(startNumberBackground);

        var startNumber = new Label
        {
            VerticalAlignment = VerticalAlignment.Center,
            FontSize = EntryFontSize,
            FontWeight = FontWeight.Bold,
            HorizontalAlignment = HorizontalAlignment.Center,
            [!ContentControl.ContentProperty] = new Binding("Member.CupMember.StartNumber")
        };
        // The label shares cell 0 with the ellipse and is added after it, so it draws on top.
        Grid.SetRowSpan(startNumber, 2);
        Grid.SetColumn(startNumber, 0);
        grid.Children.Add(startNumber);

        var riderPanel = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Margin = new Thickness(5, 0, 0, 0)
        };
        Grid.SetColumn(riderPanel, 1);
        riderPanel.Children.Add(new Label
        {
            FontSize = EntryFontSize,
            FontWeight = FontWeight.Bold,
            VerticalAlignment = VerticalAlignment.Bottom,
            [!ContentControl.ContentProperty] = new Binding("Member.Member.FullName")
        });
        grid.Children.Add(riderPanel);

        var horsePanel = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Margin = new Thickness(5, 0, 0, 0)
        };
        Grid.SetColumn(horsePanel, 1);
        Grid.SetRow(horsePanel, 1);
        horsePanel.Children.Add(new Label
        {
            FontSize = EntryFontSize,
            FontWeight = FontWeight.Bold,
            VerticalAlignment = VerticalAlignment.Top,
            [!ContentControl.ContentProperty] = new Binding("Member.HorseName")
        });
        grid.Children.Add(horsePanel);

        var success = new CheckBox
        {
            Margin = new Thickness(20, 0, 20, 0),
            Content = "Erfolg",
            [!CheckBox.IsCheckedProperty] = new Binding("Result.ValueReached")
        };
        // The checkbox is in row 0 of column 2, and the faults editor is below it in row 1.
        Grid.SetColumn(success, 2);
        grid.Children.Add(success);

        var faultsPanel = new StackPanel
        {
            Orientation = Orientation.Horizontal
        };
        Grid.SetColumn(faultsPanel, 2);
        Grid.SetRow(faultsPanel, 1);
        // Setting Source overrides the entry's data context. The Not converter shows the label
        // only when IsPortrait is false.
        faultsPanel.Children.Add(new Label
        {
            Content = "Fehler:",
            VerticalAlignment = VerticalAlignment.Center,
            [!Visual.IsVisibleProperty] = new Binding("IsPortrait")
            {
                Source = ViewModelBase.MainModelS,
                Converter = BoolConverters.Not
            }
        });
        // The editor is limited to 0 through 10, and F0 displays whole numbers only.
        faultsPanel.Children.Add(new NumericUpDown
        {
            Minimum = 0,
            Maximum = 10,
            FormatString = "F0",
            Increment = 1,
            Margin = new Thickness(2, 0, 2, 0),
            MinWidth = 120,
            [!NumericUpDown.ValueProperty] = new Binding("Result.Faults")
        });
        grid.Children.Add(faultsPanel);

        return border;
    }

    private static MenuItem BuildColumnMenuItem()
    {
        return new MenuItem
        {
            [!MenuItem.HeaderProperty] = new Binding("Header"),
            [!MenuItem.IsCheckedProperty] = new Binding("IsVisible") { Mode = BindingMode.TwoWay },
            ToggleType = MenuItemToggleType.CheckBox
        };
    }
}
