using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Platform;
using CupManagerApp.ViewModels;
using CupObjects;
using ReflectionBinding = Avalonia.Data.Binding;

namespace CupManagerApp.Views;

public partial class CupView : UserControl
{
	/// <summary>
	/// Shared by every customer combo item. The Name binding has no explicit source, so it reads
	/// Name from whatever data context the item container gives the TextBlock.
	/// </summary>
	private static readonly FuncDataTemplate<object> NameItemTemplate = new FuncDataTemplate<object>((item, scope) =>
	{
		var text = new TextBlock();
		text.Bind(TextBlock.TextProperty, new ReflectionBinding("Name"));
		return text;
	});

	public CupView()
	{
		InitializeComponent();
		// If MainModelS is null, DataContext stays null and none of the path bindings below find a
		// source.
		DataContext = ViewModelBase.MainModelS?.CupModel;
	}

	/// <summary>
	/// The view has no XAML; its layout is built in code, with the service provider the XAML loader
	/// would pass so OnFormFactor can tell mobile from desktop.
	/// </summary>
	private void InitializeComponent()
	{
		PopulateLayout(XamlIlRuntimeHelpers.CreateRootServiceProviderV3(null), this);
	}

	/// <summary>
	/// The service provider is not used. Each call builds a fresh TextBlock from the shared
	/// template, because a control instance can only have one parent.
	/// </summary>
	private static Control BuildCustomerItem(IServiceProvider serviceProvider)
	{
		return NameItemTemplate.Build(null);
	}

	/// <summary>
	/// Layout is decided once, from the service provider, and is not rebuilt later. The root grid
	/// gives the tab control the star row (row 0) and the button bar the auto row (row 1).
	/// </summary>
	private static void PopulateLayout(IServiceProvider serviceProvider, CupView view)
	{
		bool mobile = OnFormFactorExtension.ShouldProvideOption(serviceProvider, FormFactorType.Mobile);

		var border = new Border();
		border.Classes.Add("FormBorder");
		view.Content = border;

		var rootGrid = new Grid
		{
			ColumnDefinitions = new ColumnDefinitions("*"),
			RowDefinitions = new RowDefinitions("*,Auto")
		};
		border.Child = rootGrid;

		var tabControl = new TabControl();
		rootGrid.Children.Add(tabControl);

		tabControl.Items.Add(new TabItem
		{
			Header = "Turnier",
			Content = CreateScrollViewer(BuildCupGrid(serviceProvider, mobile))
		});

		// The extra right and bottom padding keeps the description fields clear of the vertical
		// scroll bar.
		var descriptionScrollViewer = CreateScrollViewer(BuildDescriptionGrid(mobile));
		descriptionScrollViewer.Padding = new Thickness(0, 0, 5, 3);
		tabControl.Items.Add(new TabItem
		{
			Header = "Beschreibung",
			Content = descriptionScrollViewer
		});

		var buttons = new StackPanel
		{
			Orientation = Orientation.Horizontal,
			HorizontalAlignment = HorizontalAlignment.Center,
			Margin = new Thickness(0, 10, 0, 0)
		};
		// Row 1 is the Auto row of the root grid, so the buttons sit under the tabs.
		Grid.SetRow(buttons, 1);

		var saveButton = new Button { Content = "Speichern", Margin = new Thickness(4, 2, 4, 2) };
		saveButton.Bind(Button.CommandProperty, new ReflectionBinding("SaveCommand"));
		// Enabling is bound separately to CanSave, so the button's state follows that property as
		// well as the command.
		saveButton.Bind(InputElement.IsEnabledProperty, new ReflectionBinding("CanSave"));
		buttons.Children.Add(saveButton);

		var cancelButton = new Button { Content = "Abbrechen", Margin = new Thickness(4, 2, 4, 2) };
		cancelButton.Bind(Button.CommandProperty, new ReflectionBinding("CloseViewCommand"));
		buttons.Children.Add(cancelButton);

		rootGrid.Children.Add(buttons);
	}

	private static Grid BuildCupGrid(IServiceProvider serviceProvider, bool mobile)
	{
		// On desktop, labels sit in column 0 and their inputs share the same row in column 1 or
		// wider. On mobile, each label spans two columns and its input goes on the next row from
		// column 0. For example, "Name:" is at row 0 on both, and its box is at row 1, column 0 on
		// mobile but row 0, column 1 on desktop.
		int Pick(int onMobile, int onDesktop) => mobile ? onMobile : onDesktop;

		var grid = new Grid();
		// The label column joins a shared size group whose name differs by form factor.
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto, SharedSizeGroup = mobile ? "MCol1" : "Col1" });
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
		// On mobile this third column is zero pixels wide, so spans that reach it add no width.
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = mobile ? new GridLength(0, GridUnitType.Pixel) : GridLength.Auto });
		// Creates rows 0 to 28 as Auto. The mobile layout uses rows up to 13, and the desktop
		// layout up to 7.
		AddAutoRows(grid, 29);

		AddLabel(grid, "Name:", 0, Pick(2, 1));
		var nameBox = AddTextBox(grid, "FormCup.Name", Pick(1, 0), Pick(0, 1), 2);
		nameBox.HorizontalAlignment = HorizontalAlignment.Stretch;

		var customerLabel = AddLabel(grid, "Kunde:", Pick(2, 1), Pick(2, 1));
		customerLabel.Bind(Visual.IsVisibleProperty, new ReflectionBinding("CanSelectCustomer"));

		var customerBox = new ComboBox
		{
			HorizontalAlignment = HorizontalAlignment.Stretch,
			Margin = new Thickness(2),
			ItemTemplate = new FuncDataTemplate<object>((_, _) => BuildCustomerItem(serviceProvider))
		};
		customerBox.Bind(Visual.IsVisibleProperty, new ReflectionBinding("CanSelectCustomer"));
		customerBox.Bind(SelectingItemsControl.SelectedItemProperty, new ReflectionBinding("SelectedCustomer"));
		customerBox.Bind(ItemsControl.ItemsSourceProperty, new ReflectionBinding("MainModel.Customers"));
		Place(grid, customerBox, Pick(3, 1), Pick(0, 1), 2);

		AddLabel(grid, "Startdatum:", Pick(4, 2), Pick(2, 1));
		AddDatePicker(grid, "StartDate", Pick(5, 2), Pick(0, 1), 1);
		// The time picker shares the date picker's row, one column to its right: column 2 on
		// desktop, column 1 on mobile.
		AddTimePicker(grid, "StartTime", Pick(5, 2), Pick(1, 2));

		AddLabel(grid, "Enddatum:", Pick(6, 3), Pick(2, 1));
		AddDatePicker(grid, "EndDate", Pick(7, 3), Pick(0, 1), 1);
		AddTimePicker(grid, "EndTime", Pick(7, 3), Pick(1, 2));

		AddLabel(grid, "Nennschluss:", Pick(8, 4), Pick(2, 1));
		// The deadline has only a date picker, so it spans two columns where the start and end
		// dates span one.
		AddDatePicker(grid, "FormCup.CallConclusionLocal", Pick(9, 4), Pick(0, 1), 2);

		AddLabel(grid, "Max. Prüfungen:", Pick(10, 5), Pick(2, 1));
		// FormatString "F0" shows whole numbers only, within the range 0 to 100.
		var maxCompetitions = new NumericUpDown
		{
			Minimum = 0,
			Maximum = 100,
			FormatString = "F0",
			Margin = new Thickness(2)
		};
		maxCompetitions.Bind(NumericUpDown.ValueProperty, new ReflectionBinding("FormCup.MaxCompetitions"));
		// On desktop this spans one column, leaving the third column empty. On mobile it spans
		// both usable columns.
		Place(grid, maxCompetitions, Pick(11, 5), Pick(0, 1), Pick(2, 1));

		var flags = new StackPanel { Orientation = Orientation.Horizontal };
		var publicBox = new CheckBox { Content = "Öffentlich", Margin = new Thickness(0, 2, 0, 2) };
		publicBox.Bind(ToggleButton.IsCheckedProperty, new ReflectionBinding("FormCup.Public"));
		flags.Children.Add(publicBox);
		var finishedBox = new CheckBox { Content = "Beendet", Margin = new Thickness(15, 2, 0, 2) };
		finishedBox.Bind(ToggleButton.IsCheckedProperty, new ReflectionBinding("FormCup.IsFinished"));
		flags.Children.Add(finishedBox);
		Place(grid, flags, Pick(12, 6), Pick(0, 1), 2);

		var commonInfo = new CommonInfo { Margin = new Thickness(0, 2, 0, 2) };
		// The info block gets the form cup itself as its data context, so its own bindings resolve
		// against the cup rather than the cup model.
		commonInfo.Bind(StyledElement.DataContextProperty, new ReflectionBinding("FormCup"));
		// BoolConverters.Not inverts IsNewObject, so the block shows only for a cup that is not
		// new.
		commonInfo.Bind(Visual.IsVisibleProperty, new ReflectionBinding("IsNewObject") { Converter = BoolConverters.Not });
		// Column 0 with span 3 covers the whole desktop width. On mobile, span 2 covers both
		// visible columns.
		Place(grid, commonInfo, Pick(13, 7), 0, Pick(2, 3));

		return grid;
	}

	private static Grid BuildDescriptionGrid(bool mobile)
	{
		int Pick(int onMobile, int onDesktop) => mobile ? onMobile : onDesktop;

		var grid = new Grid();
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
		// The star column with a 350 minimum width gives the description inputs room to stretch.
		// On mobile the inputs start in column 0 and span both columns.
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star, MinWidth = 350 });
		// Creates rows 0 to 33 as Auto. The mobile layout uses rows up to 26, and the desktop
		// layout up to 13.
		AddAutoRows(grid, 34);

		// These values are computed once and reused for every field. On desktop: column 1, span 1.
		// On mobile: column 0, span 2.
		int column = Pick(0, 1);
		int span = Pick(2, 1);

		AddLabel(grid, "Veranstalter:", 0, span);
		var organizerBox = AddTextBox(grid, "FormCup.Organizer", Pick(1, 0), column, span);
		organizerBox.HorizontalAlignment = HorizontalAlignment.Stretch;

		AddLabel(grid, "Adresse:", Pick(2, 1), span);
		AddTextBox(grid, "FormCup.Address", Pick(3, 1), column, span);

		AddLabel(grid, "PLZ / Ort:", Pick(4, 2), span);
		// ZIP and city share one row in a nested grid. The ZIP box keeps its natural width, at
		// least 80, and the city box takes the rest.
		var cityGrid = new Grid { ColumnDefinitions = new ColumnDefinitions("Auto,*") };
		var zipBox = AddTextBox(cityGrid, "FormCup.ZIP", 0, 0, 1);
		zipBox.MinWidth = 80;
		var cityBox = AddTextBox(cityGrid, "FormCup.City", 0, 1, 1);
		cityBox.HorizontalAlignment = HorizontalAlignment.Stretch;
		Place(grid, cityGrid, Pick(5, 2), column, span);

		AddLabel(grid, "Land:", Pick(6, 3), span);
		AddTextBox(grid, "FormCup.Country", Pick(7, 3), column, span);

		AddLabel(grid, "Beschreibung:", Pick(8, 4), span, VerticalAlignment.Top);
		var descriptionBox = AddMultilineTextBox(grid, "FormCup.Description", Pick(9, 4), column, span);
		descriptionBox.HorizontalAlignment = HorizontalAlignment.Stretch;

		// The contact heading always spans both columns, because its three fields follow beneath
		// it with indented labels.
		AddLabel(grid, "Ansprechpartner:", Pick(10, 5), 2, VerticalAlignment.Stretch);

		var contactNameLabel = AddLabel(grid, "Name:", Pick(11, 6), span);
		// The left margin of 20 indents the contact sub-labels under the "Ansprechpartner:"
		// heading.
		contactNameLabel.Margin = new Thickness(20, 0, 0, 0);
		AddTextBox(grid, "FormCup.ContactPerson", Pick(12, 6), column, span);

		var contactEmailLabel = AddLabel(grid, "E-Mail:", Pick(13, 7), span);
		contactEmailLabel.Margin = new Thickness(20, 0, 0, 0);
		AddTextBox(grid, "FormCup.ContactEmail", Pick(14, 7), column, span);

		var contactPhoneLabel = AddLabel(grid, "Telefon:", Pick(15, 8), span);
		contactPhoneLabel.Margin = new Thickness(20, 0, 0, 0);
		AddTextBox(grid, "FormCup.ContactPhone", Pick(16, 8), column, span);

		AddLabel(grid, "Website:", Pick(17, 9), span);
		AddTextBox(grid, "FormCup.WebAddress", Pick(18, 9), column, span);

		AddLabel(grid, "Ausschreibung:", Pick(19, 10), span);
		// The file type string is handed to SelectFileView as is: "pdf" here, "image" for the logo
		// below.
		AddFileSelector(grid, "FormCup.TenderFile", "pdf", Pick(20, 10), column, span);

		AddLabel(grid, "Logo:", Pick(21, 11), span);
		AddFileSelector(grid, "FormCup.ImageFile", "image", Pick(22, 11), column, span);

		AddLabel(grid, "Bedingungen:", Pick(23, 12), span, VerticalAlignment.Top);
		AddMultilineTextBox(grid, "FormCup.Terms", Pick(24, 12), column, span);

		AddLabel(grid, "Datenschutz:", Pick(25, 13), span, VerticalAlignment.Top);
		AddMultilineTextBox(grid, "FormCup.Privacy", Pick(26, 13), column, span);

		return grid;
	}

	/// <summary>
	/// Horizontal scrolling is disabled, so the content is measured to the available width.
	/// Vertical scrolling appears only when the content is too tall.
	/// </summary>
	private static ScrollViewer CreateScrollViewer(Control content)
	{
		var scrollViewer = new ScrollViewer
		{
			HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
			VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
			Content = content
		};
		Grid.SetRow(scrollViewer, 1);
		return scrollViewer;
	}

	private static void AddAutoRows(Grid grid, int count)
	{
		for (int i = 0; i < count; i++)
		{
			grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
		}
	}

	/// <summary>
	/// Sets the row, column and span before adding the control, so the grid lays it out in its cell
	/// from the start. It returns the same control so callers can keep configuring it.
	/// </summary>
	private static T Place<T>(Grid grid, T control, int row, int column, int columnSpan) where T : Control
	{
		Grid.SetRow(control, row);
		Grid.SetColumn(control, column);
		Grid.SetColumnSpan(control, columnSpan);
		grid.Children.Add(control);
		return control;
	}

	private static Label AddLabel(Grid grid, string content, int row, int columnSpan, VerticalAlignment verticalAlignment = VerticalAlignment.Center)
	{
		var label = new Label { Content = content, VerticalAlignment = verticalAlignment };
		// Labels always go in column 0. Only the row, span and vertical alignment vary.
		return Place(grid, label, row, 0, columnSpan);
	}

	private static TextBox AddTextBox(Grid grid, string path, int row, int column, int columnSpan)
	{
		var textBox = new TextBox { Margin = new Thickness(2) };
		textBox.Bind(TextBox.TextProperty, new ReflectionBinding(path));
		return Place(grid, textBox, row, column, columnSpan);
	}

	private static TextBox AddMultilineTextBox(Grid grid, string path, int row, int column, int columnSpan)
	{
		var textBox = AddTextBox(grid, path, row, column, columnSpan);
		textBox.AcceptsReturn = true;
		// With wrapping on and height capped at 200, longer text scrolls vertically inside the box
		// instead of growing the form.
		ScrollViewer.SetVerticalScrollBarVisibility(textBox, ScrollBarVisibility.Auto);
		textBox.MaxHeight = 200;
		textBox.TextWrapping = TextWrapping.Wrap;
		return textBox;
	}

	private static CalendarDatePicker AddDatePicker(Grid grid, string path, int row, int column, int columnSpan)
	{
		var picker = new CalendarDatePicker { Margin = new Thickness(2) };
		// The path must point at a property that CalendarDatePicker.SelectedDate, a nullable
		// DateTime, can bind to.
		picker.Bind(CalendarDatePicker.SelectedDateProperty, new ReflectionBinding(path));
		return Place(grid, picker, row, column, columnSpan);
	}

	private static TimePicker AddTimePicker(Grid grid, string path, int row, int column)
	{
		var picker = new TimePicker { Margin = new Thickness(2) };
		picker.Bind(TimePicker.SelectedTimeProperty, new ReflectionBinding(path));
		return Place(grid, picker, row, column, 1);
	}

	private static SelectFileView AddFileSelector(Grid grid, string path, string fileType, int row, int column, int columnSpan)
	{
		var selector = new SelectFileView { FileType = fileType, Margin = new Thickness(2) };
		// The binding is set to TwoWay explicitly, so a file chosen in the selector is written
		// back to the form cup.
		selector.Bind(SelectFileView.FileProperty, new ReflectionBinding(path) { Mode = BindingMode.TwoWay });
		return Place(grid, selector, row, column, columnSpan);
	}
}
