using Avalonia.Controls;
using System;
using Avalonia.Input;
using CupManagerApp.ViewModels;
using CupObjects;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Avalonia.Controls.Shapes;
using CommunityToolkit.Mvvm.Messaging;
using Avalonia.LogicalTree;
using CupClient;
using Avalonia.Controls.Documents;
using Avalonia;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Layout;

namespace CupManagerApp.Views
{
    public partial class CompetitionView : UserControl
    {
        /// <summary>
        /// Builds the whole edit form in code; every binding path resolves against the DataContext
        /// set from outside, so a renamed view-model property silently leaves its field empty.
        /// On Android and iOS the side columns and the label column collapse to zero width, so
        /// labels move onto their own rows above each field.
        /// </summary>
        private void InitializeComponent()
        {
            bool mobile = OperatingSystem.IsAndroid() || OperatingSystem.IsIOS();
            var nameScope = new NameScope();

            var rootGrid = new Grid { RowDefinitions = new RowDefinitions("*") };
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition(mobile ? new GridLength(0) : new GridLength(1.5, GridUnitType.Star)));
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition(mobile ? new GridLength(1, GridUnitType.Star) : new GridLength(7, GridUnitType.Star)));
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition(mobile ? new GridLength(0) : new GridLength(1.5, GridUnitType.Star)));
            Content = rootGrid;

            var border = new Border
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch
            };
            Grid.SetColumn(border, 1);
            Grid.SetRow(border, 1);
            border.Classes.Add("FormBorder");
            Grid.SetIsSharedSizeScope(border, true);
            rootGrid.Children.Add(border);

            var formGrid = new Grid { RowDefinitions = new RowDefinitions("*,Auto") };
            border.Child = formGrid;

            var tabControl = new TabControl { HorizontalAlignment = HorizontalAlignment.Stretch };
            formGrid.Children.Add(tabControl);

            // Competition tab
            var competitionTab = new TabItem { Header = "Prüfung" };
            tabControl.Items.Add(competitionTab);
            var competitionPanel = new StackPanel { Orientation = Orientation.Vertical };
            competitionTab.Content = new ScrollViewer { Content = competitionPanel };

            var competitionGroup = new HeaderedContentControl { Margin = new Thickness(0, 4, 0, 4), Header = "Prüfung" };
            competitionPanel.Children.Add(competitionGroup);

            var fieldsGrid = new Grid();
            competitionGroup.Content = fieldsGrid;
            fieldsGrid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = mobile ? new GridLength(0) : GridLength.Auto,
                SharedSizeGroup = mobile ? "MCol1" : "Col1"
            });
            fieldsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            fieldsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            for (int i = 0; i < 30; i++)
                fieldsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            void AddField(Control control, int row, int column, int columnSpan)
            {
                Grid.SetRow(control, row);
                Grid.SetColumn(control, column);
                Grid.SetColumnSpan(control, columnSpan);
                fieldsGrid.Children.Add(control);
            }

            var statePanel = new StackPanel { Orientation = Orientation.Horizontal };
            AddField(statePanel, 0, mobile ? 0 : 1, mobile ? 3 : 2);
            var disabledCheck = new CheckBox { Content = "Inaktiv", Margin = new Thickness(0, 2, 0, 2) };
            disabledCheck.Bind(ToggleButton.IsCheckedProperty, new Binding("FormCompetition.Disable"));
            statePanel.Children.Add(disabledCheck);
            var finishedCheck = new CheckBox { Content = "Beendet", Margin = new Thickness(15, 2, 0, 2) };
            finishedCheck.Bind(ToggleButton.IsCheckedProperty, new Binding("FormCompetition.IsFinished"));
            statePanel.Children.Add(finishedCheck);

            AddField(new Label { Content = "Name:", VerticalAlignment = VerticalAlignment.Center }, 1, 0, mobile ? 3 : 1);
            var nameBox = new TextBox { Margin = new Thickness(0, 2, 0, 2) };
            nameBox.Bind(TextBox.TextProperty, new Binding("FormCompetition.Name"));
            AddField(nameBox, mobile ? 2 : 1, mobile ? 0 : 1, mobile ? 3 : 2);

            AddField(new Label { Content = "Startzeit:", VerticalAlignment = VerticalAlignment.Center }, mobile ? 3 : 2, 0, mobile ? 3 : 1);
            var startDatePicker = new CalendarDatePicker
            {
                Margin = new Thickness(2, 2, 2, 2),
                HorizontalAlignment = HorizontalAlignment.Stretch
            };
            startDatePicker.Bind(CalendarDatePicker.SelectedDateProperty, new Binding("FormCompetition.StartDate"));
            AddField(startDatePicker, mobile ? 4 : 2, mobile ? 0 : 1, mobile ? 2 : 1);
            var startTimePicker = new TimePicker { Margin = new Thickness(2, 2, 2, 2) };
            startTimePicker.Bind(TimePicker.SelectedTimeProperty, new Binding("FormCompetition.StartTimeTS") { Mode = BindingMode.TwoWay });
            AddField(startTimePicker, mobile ? 4 : 2, 2, 1);

            AddField(new Label { Content = "Typ:", VerticalAlignment = VerticalAlignment.Center }, mobile ? 5 : 3, 0, mobile ? 3 : 1);
            var typeCombo = new ComboBox
            {
                Margin = new Thickness(0, 2, 0, 2),
                HorizontalAlignment = HorizontalAlignment.Stretch
            };
            typeCombo.Bind(ItemsControl.ItemsSourceProperty, new Binding("CompetitionTypeList"));
            typeCombo.Bind(SelectingItemsControl.SelectedItemProperty, new Binding("SelectedCompetitionType"));
            typeCombo.ItemTemplate = CreateCompetitionTypeTemplate();
            AddField(typeCombo, mobile ? 6 : 3, mobile ? 0 : 1, mobile ? 3 : 2);

            AddField(new Label { Content = "Zeitlimit:", VerticalAlignment = VerticalAlignment.Center }, mobile ? 7 : 4, 0, mobile ? 3 : 1);
            var timeLimitBox = new TextBox { Margin = new Thickness(2, 2, 2, 2) };
            timeLimitBox.Bind(TextBox.TextProperty, new Binding("FormCompetition.TimeLimit") { Mode = BindingMode.TwoWay });
            AddField(timeLimitBox, mobile ? 8 : 4, 1, 1);
            AddField(new Label
            {
                Content = "Sekunden",
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(5, 0, 5, 0)
            }, mobile ? 8 : 4, 2, 1);

            var optionPanel = new StackPanel { Orientation = Orientation.Horizontal };
            AddField(optionPanel, mobile ? 9 : 5, mobile ? 0 : 1, mobile ? 3 : 2);
            var teamCheck = new CheckBox { Content = "Team Prüfung", Margin = new Thickness(2, 2, 2, 2) };
            teamCheck.Bind(ToggleButton.IsCheckedProperty, new Binding("FormCompetition.TeamCompetition"));
            optionPanel.Children.Add(teamCheck);
            var songCheck = new CheckBox { Content = "Mit Lied", Margin = new Thickness(15, 2, 0, 2) };
            songCheck.Bind(ToggleButton.IsCheckedProperty, new Binding("FormCompetition.WithSong"));
            optionPanel.Children.Add(songCheck);

            AddField(new Label { Content = "Alterklasse:", VerticalAlignment = VerticalAlignment.Center }, mobile ? 10 : 6, 0, mobile ? 3 : 1);
            var ageClassCombo = new ComboBox
            {
                Margin = new Thickness(0, 2, 0, 2),
                HorizontalAlignment = HorizontalAlignment.Stretch
            };
            ageClassCombo.Bind(ItemsControl.ItemsSourceProperty, new Binding("MainModel.AgeClasses"));
            ageClassCombo.Bind(SelectingItemsControl.SelectedItemProperty, new Binding("SelectedAgeClass"));
            ageClassCombo.ItemTemplate = CreateAgeClassTemplate();
            AddField(ageClassCombo, mobile ? 11 : 6, 1, mobile ? 3 : 2);

            AddField(new Label { Content = "Teilnehmer (Min/Max):", VerticalAlignment = VerticalAlignment.Center }, mobile ? 12 : 7, 0, mobile ? 3 : 1);
            var minMembers = new NumericUpDown { Minimum = 1m, Margin = new Thickness(0, 2, 0, 2) };
            minMembers.Bind(NumericUpDown.ValueProperty, new Binding("FormCompetition.MinMembers"));
            minMembers.Bind(NumericUpDown.MaximumProperty, new Binding("FormCompetition.MaxMembers"));
            AddField(minMembers, mobile ? 13 : 7, mobile ? 0 : 1, mobile ? 2 : 1);
            var maxMembers = new NumericUpDown { Maximum = 999m, Margin = new Thickness(5, 2, 0, 2) };
            maxMembers.Bind(NumericUpDown.ValueProperty, new Binding("FormCompetition.MaxMembers"));
            maxMembers.Bind(NumericUpDown.MinimumProperty, new Binding("FormCompetition.MinMembers"));
            AddField(maxMembers, mobile ? 13 : 7, 2, 1);

            var teamSizeLabel = new Label { Content = "Teamgröße (Min/Max):", VerticalAlignment = VerticalAlignment.Center };
            teamSizeLabel.Bind(Visual.IsVisibleProperty, new Binding("FormCompetition.TeamCompetition"));
            AddField(teamSizeLabel, mobile ? 14 : 8, 0, mobile ? 3 : 1);
            var teamMinSize = new NumericUpDown { Minimum = 1m, Margin = new Thickness(0, 2, 0, 2) };
            teamMinSize.Bind(NumericUpDown.ValueProperty, new Binding("FormCompetition.TeamMinSize"));
            teamMinSize.Bind(NumericUpDown.MaximumProperty, new Binding("FormCompetition.TeamMaxSize"));
            teamMinSize.Bind(Visual.IsVisibleProperty, new Binding("FormCompetition.TeamCompetition"));
            AddField(teamMinSize, mobile ? 15 : 8, mobile ? 0 : 1, mobile ? 2 : 1);
            var teamMaxSize = new NumericUpDown { Maximum = 10m, Margin = new Thickness(5, 2, 0, 2) };
            teamMaxSize.Bind(NumericUpDown.ValueProperty, new Binding("FormCompetition.TeamMaxSize"));
            teamMaxSize.Bind(NumericUpDown.MinimumProperty, new Binding("FormCompetition.TeamMinSize"));
            teamMaxSize.Bind(Visual.IsVisibleProperty, new Binding("FormCompetition.TeamCompetition"));
            AddField(teamMaxSize, mobile ? 15 : 8, 2, 1);

            AddField(new Label { Content = "Startgebühr:", VerticalAlignment = VerticalAlignment.Center }, mobile ? 16 : 9, 0, mobile ? 3 : 1);
            var entryFee = new NumericUpDown
            {
                Maximum = 100m,
                Minimum = 0m,
                Increment = 0.01m,
                FormatString = "0.00 €",
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Margin = new Thickness(0, 2, 0, 2)
            };
            entryFee.Bind(NumericUpDown.ValueProperty, new Binding("FormCompetition.EntryFee"));
            AddField(entryFee, mobile ? 17 : 9, mobile ? 0 : 1, mobile ? 2 : 1);
            AddField(new Label
            {
                Content = "€",
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(5, 0, 5, 0)
            }, mobile ? 17 : 9, 2, 1);

            AddField(new Label
            {
                Content = "Beschreibung:",
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(0, 2, 0, 0)
            }, mobile ? 18 : 10, 0, mobile ? 3 : 1);
            var descriptionBox = new TextBox
            {
                AcceptsReturn = true,
                Margin = new Thickness(0, 2, 0, 2),
                MinHeight = 50
            };
            descriptionBox.Bind(TextBox.TextProperty, new Binding("FormCompetition.Description"));
            AddField(descriptionBox, mobile ? 19 : 10, mobile ? 0 : 1, mobile ? 3 : 2);

            AddField(new Label
            {
                Content = "Ausschlüsse:",
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(0, 2, 0, 0)
            }, mobile ? 20 : 11, 0, mobile ? 3 : 1);
            var excludeList = new ItemsControl();
            excludeList.Bind(ItemsControl.ItemsSourceProperty, new Binding("ExcludeCompetitions"));
            excludeList.ItemTemplate = CreateExcludeCompetitionTemplate();
            AddField(new ScrollViewer { Content = excludeList }, mobile ? 21 : 11, mobile ? 0 : 1, mobile ? 3 : 2);

            AddField(new Label { Content = "Urkunde:", VerticalAlignment = VerticalAlignment.Center }, mobile ? 22 : 12, 0, mobile ? 3 : 1);
            var certificateFile = new SelectFileView
            {
                FileType = "html",
                Margin = new Thickness(2, 2, 2, 2)
            };
            certificateFile.Bind(SelectFileView.FileProperty, new Binding("FormCompetition.CertificateFile") { Mode = BindingMode.TwoWay });
            AddField(certificateFile, mobile ? 23 : 12, mobile ? 0 : 1, mobile ? 3 : 2);

            var infoGroup = new HeaderedContentControl { Margin = new Thickness(0, 4, 0, 4), Header = "Info" };
            infoGroup.Bind(Visual.IsVisibleProperty, new Binding("FormCompetition.IsNewObject") { Converter = BoolConverters.Not });
            var commonInfo = new CommonInfo();
            commonInfo.Bind(StyledElement.DataContextProperty, new Binding("FormCompetition"));
            infoGroup.Content = commonInfo;
            competitionPanel.Children.Add(infoGroup);

            // Groups tab
            var groupsTab = new TabItem { Header = "Aufgaben" };
            tabControl.Items.Add(groupsTab);
            var groupsScroll = new ScrollViewer { HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled };
            Grid.SetRow(groupsScroll, 1);
            groupsTab.Content = groupsScroll;
            var groupsGrid = new Grid
            {
                RowDefinitions = new RowDefinitions("*,Auto"),
                ColumnDefinitions = new ColumnDefinitions("*")
            };
            groupsScroll.Content = groupsGrid;
            var groupsList = new ItemsControl();
            groupsList.Bind(ItemsControl.ItemsSourceProperty, new Binding("FormCompetition.Groups"));
            Grid.SetIsSharedSizeScope(groupsList, true);
            groupsList.ItemTemplate = CreateGroupTemplate();
            groupsGrid.Children.Add(groupsList);
            var groupButtons = new StackPanel { Orientation = Orientation.Horizontal };
            Grid.SetRow(groupButtons, 1);
            groupsGrid.Children.Add(groupButtons);
            var btAddGroup = new Button
            {
                Name = "btAddGroup",
                Margin = new Thickness(2, 5, 2, 5),
                Content = "Neue Gruppe"
            };
            nameScope.Register("btAddGroup", btAddGroup);
            btAddGroup.Bind(Button.CommandProperty, new Binding("AddGroupCommand"));
            btAddGroup.Bind(InputElement.IsEnabledProperty, new Binding("CanAddGroup"));
            groupButtons.Children.Add(btAddGroup);

            // Members tab
            var membersTab = new TabItem { Header = "Teilnehmer" };
            tabControl.Items.Add(membersTab);
            var membersGrid = new Grid { RowDefinitions = new RowDefinitions("Auto,*") };
            membersTab.Content = membersGrid;
            var memberButtons = new StackPanel { Orientation = Orientation.Horizontal };
            membersGrid.Children.Add(memberButtons);
            var addMemberButton = new Button { Content = "Teilnehmer hinzufügen", Margin = new Thickness(2, 5, 2, 5) };
            addMemberButton.Bind(InputElement.IsEnabledProperty, new Binding("CanAddMember"));
            addMemberButton.Bind(Button.CommandProperty, new Binding("AddMemberCommand"));
            memberButtons.Children.Add(addMemberButton);

            var membersDataGrid = new DataGrid
            {
                AutoGenerateColumns = false,
                GridLinesVisibility = DataGridGridLinesVisibility.All
            };
            Grid.SetRow(membersDataGrid, 1);
            membersDataGrid.Bind(DataGrid.ItemsSourceProperty, new Binding("FormCompetition.Members"));
            membersDataGrid.SelectionChanged += DataGrid_SelectionChanged;
            var memberMenu = new ContextMenu();
            var removeMemberItem = new MenuItem { Header = "Entfernen" };
            removeMemberItem.Bind(MenuItem.CommandProperty, new Binding("RemoveMemberCommand"));
            removeMemberItem.Bind(InputElement.IsEnabledProperty, new Binding("CanRemoveMember"));
            memberMenu.Items.Add(removeMemberItem);
            membersDataGrid.ContextMenu = memberMenu;
            membersDataGrid.Columns.Add(new DataGridTextColumn
            {
                Header = "Teilnehmer",
                Binding = new Binding("Member.FullName") { Mode = BindingMode.OneWay },
                IsReadOnly = true
            });
            membersDataGrid.Columns.Add(new DataGridTextColumn
            {
                Header = "Startnummer",
                Binding = new Binding("CupMember.StartNumber") { Mode = BindingMode.OneWay },
                IsReadOnly = true
            });
            membersDataGrid.Columns.Add(new DataGridCheckBoxColumn
            {
                Header = "Angenommen",
                Binding = new Binding("Accepted")
            });
            membersDataGrid.Columns.Add(new DataGridTextColumn
            {
                Header = "Alter",
                Binding = new Binding("Member.Age") { Mode = BindingMode.OneWay },
                IsReadOnly = true
            });
            membersDataGrid.Columns.Add(new DataGridTextColumn
            {
                Header = "Größe",
                Binding = new Binding("CupMember.Height") { Mode = BindingMode.OneWay },
                IsReadOnly = true
            });
            membersDataGrid.Columns.Add(new DataGridTextColumn
            {
                Header = "Pferdename",
                Binding = new Binding("HorseName")
            });
            membersDataGrid.Columns.Add(new DataGridTextColumn
            {
                Header = "Liedname",
                Binding = new Binding("Song")
            });
            membersDataGrid.Columns.Add(new DataGridTextColumn
            {
                Header = "Partner",
                Binding = new Binding("TeamPartners") { Mode = BindingMode.OneWay },
                IsReadOnly = true
            });
            membersDataGrid.Columns.Add(new DataGridTemplateColumn
            {
                Header = "Team",
                SortMemberPath = "Team.Name",
                CellTemplate = CreateTeamCellTemplate(),
                CellEditingTemplate = CreateTeamEditTemplate()
            });
            membersDataGrid.Columns.Add(new DataGridTemplateColumn
            {
                Header = "Anmeldedatum",
                CellTemplate = CreateRegistrationDateCellTemplate(),
                CellEditingTemplate = CreateRegistrationDateEditTemplate()
            });
            membersGrid.Children.Add(membersDataGrid);

            // Teams tab
            var teamsTab = new TabItem { Header = "Teams" };
            teamsTab.Bind(Visual.IsVisibleProperty, new Binding("FormCompetition.TeamCompetition"));
            tabControl.Items.Add(teamsTab);
            var teamsGrid = new Grid { RowDefinitions = new RowDefinitions("Auto,*") };
            teamsTab.Content = teamsGrid;
            var teamButtons = new StackPanel { Orientation = Orientation.Horizontal };
            teamsGrid.Children.Add(teamButtons);
            var addTeamButton = new Button { Content = "Team hinzufügen", Margin = new Thickness(2, 5, 2, 5) };
            addTeamButton.Bind(InputElement.IsEnabledProperty, new Binding("CanAddTeam"));
            addTeamButton.Bind(Button.CommandProperty, new Binding("AddTeamCommand"));
            teamButtons.Children.Add(addTeamButton);

            var teamsDataGrid = new DataGrid
            {
                AutoGenerateColumns = false,
                GridLinesVisibility = DataGridGridLinesVisibility.All
            };
            Grid.SetRow(teamsDataGrid, 1);
            teamsDataGrid.Bind(DataGrid.ItemsSourceProperty, new Binding("FormCompetition.Teams"));
            teamsDataGrid.Bind(DataGrid.SelectedItemProperty, new Binding("SelectedTeam"));
            var teamMenu = new ContextMenu();
            var removeTeamItem = new MenuItem { Header = "Entfernen" };
            removeTeamItem.Bind(MenuItem.CommandProperty, new Binding("RemoveTeamCommand"));
            removeTeamItem.Bind(InputElement.IsEnabledProperty, new Binding("CanRemoveTeam"));
            teamMenu.Items.Add(removeTeamItem);
            teamsDataGrid.ContextMenu = teamMenu;
            teamsDataGrid.Columns.Add(new DataGridTextColumn
            {
                Header = "Name",
                Binding = new Binding("Name"),
                IsReadOnly = false
            });
            teamsDataGrid.Columns.Add(new DataGridTextColumn
            {
                Header = "Liedname",
                Binding = new Binding("Song"),
                IsReadOnly = false
            });
            teamsDataGrid.Columns.Add(new DataGridTextColumn
            {
                Header = "Erstellt von",
                Binding = new Binding("CreatedBy")
                {
                    Converter = CupConverter.UserIDToUsername,
                    Mode = BindingMode.OneWay
                },
                IsReadOnly = true
            });
            teamsDataGrid.Columns.Add(new DataGridTextColumn
            {
                Header = "Erstellt am",
                Binding = new Binding("CreateDate") { Mode = BindingMode.OneWay },
                IsReadOnly = true
            });
            teamsDataGrid.Columns.Add(new DataGridTextColumn
            {
                Header = "Geändert von",
                Binding = new Binding("ModifiedBy")
                {
                    Converter = CupConverter.UserIDToUsername,
                    Mode = BindingMode.OneWay
                },
                IsReadOnly = true
            });
            teamsDataGrid.Columns.Add(new DataGridTextColumn
            {
                Header = "Geändert am",
                Binding = new Binding("ModifyDate") { Mode = BindingMode.OneWay },
                IsReadOnly = true
            });
            teamsGrid.Children.Add(teamsDataGrid);

            // Save / cancel
            var actionPanel = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Center,
                Margin = new Thickness(0, 10, 0, 0)
            };
            Grid.SetRow(actionPanel, 1);
            formGrid.Children.Add(actionPanel);
            var saveButton = new Button { Content = "Speichern", Margin = new Thickness(4, 2, 4, 2) };
            saveButton.Bind(Button.CommandProperty, new Binding("SaveCommand"));
            saveButton.Bind(InputElement.IsEnabledProperty, new Binding("CanSave"));
            actionPanel.Children.Add(saveButton);
            var cancelButton = new Button { Content = "Abbrechen", Margin = new Thickness(4, 2, 4, 2) };
            cancelButton.Bind(Button.CommandProperty, new Binding("CloseViewCommand"));
            actionPanel.Children.Add(cancelButton);

            NameScope.SetNameScope(this, nameScope);
            nameScope.Complete();
        }
    }
}
