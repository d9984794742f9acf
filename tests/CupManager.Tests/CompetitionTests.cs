/*
 * Tests the competitions list and editor through their view models against the shared server, and
 * also checks that saved column widths of a data grid are restored. For export and import, a
 * DispatchProxy stands in for the storage provider, so every file dialog resolves to one temporary
 * file. Competitions and members are set up and checked with a separately logged-in client. The
 * tests rely on the server having cup 2 and age class 3, and they put guids in names so runs do
 * not clash.
 */
using System.Reflection;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.Platform.Storage;
using CupManagerApp;
using CupManagerApp.Controls;
using CupManagerApp.ViewModels;
using CupManagerApp.Views;
using CupObjects;
using Xunit;

namespace CupManager.Tests
{
    [Collection(nameof(StandInServer))]
    public class CompetitionTests
    {
        private readonly StandInServer _server;

        public CompetitionTests(StandInServer server)
        {
            _server = server;
        }

        /// <summary>
        /// Open and save file pickers that both pick the file at FilePath.
        /// </summary>
        public class FilePicker : DispatchProxy
        {
            /// <summary>
            /// Export writes this file and import reads it, so one path links the two commands.
            /// </summary>
            public static readonly string FilePath = Path.Combine(Path.GetTempPath(), "CupManagerTests-competition.xml");

            /// <summary>
            /// Calls are routed by method name alone, so this one proxy class works both as the
            /// storage provider and as the picked file. A picker returns a new proxy as its file,
            /// opening the file returns a stream on FilePath, and any other member returns null.
            /// </summary>
            protected override object Invoke(MethodInfo method, object[] args) => method.Name switch
            {
                "SaveFilePickerAsync" => Task.FromResult(Create<IStorageFile, FilePicker>()),
                "OpenFilePickerAsync" => Task.FromResult<IReadOnlyList<IStorageFile>>(new[] { Create<IStorageFile, FilePicker>() }),
                "OpenWriteAsync" => Task.FromResult<Stream>(File.Create(FilePath)),
                "OpenReadAsync" => Task.FromResult<Stream>(File.OpenRead(FilePath)),
                _ => null
            };
        }

        /// <summary>
        /// The helper opens the cup, goes to the competitions screen and waits until loading is
        /// done and the view is shown.
        /// </summary>
        private async Task<MainViewModel> OpenCompetitions()
        {
            var model = await TestApp.OpenCup(_server);
            model.MainMenuModel.OpenCompetitionsCommand.Execute(null);
            await TestApp.Until(() => !model.ShowLoading && TestApp.Shown<CompetitionsView>() != null);
            return model;
        }

        /// <summary>
        /// Flattens the groups and steps into one string without IDs, so a copy with new IDs
        /// compares equal. For example, one group "Neue Gruppe" of type 0 holding a step "Neuer
        /// Schritt" with 10 points, followed by an empty group, gives "Neue Gruppe;0:Neuer
        /// Schritt;&lt;points type&gt;;10;False|Neue Gruppe;0:".
        /// </summary>
        private static string Shape(Competition c) => string.Join("|", c.Groups.Select(g => $"{g.Name};{g.GroupType}:" + string.Join(",", g.Steps.Select(s => $"{s.Name};{s.StepType};{s.MaxPoints};{s.Disable}"))));

        [AvaloniaFact]
        public async Task Competitions_ListDisableEnableExportImportDelete()
        {
            // The storage provider is replaced before the app starts, so the export and import
            // commands below use the proxy.
            TestApp.StorageProvider = DispatchProxy.Create<IStorageProvider, FilePicker>();
            // The old file is deleted first, so the File.Exists wait further down can only pass
            // after this run's export.
            File.Delete(FilePicker.FilePath);
            var client = await _server.Login();
            var name = "Springen " + Guid.NewGuid();
            var comp = new Competition { CupID = 2, AgeClassID = 3, Name = name, Description = "Parcours", CompetitionTypeEnum = CompetitionTypes.Time };
            var group = new CompetitionGroup { Name = "Runde 1" };
            group.Steps.Add(new CompetitionStep { Name = "Zeit", StepTypeEnum = StepTypes.Time });
            group.Steps.Add(new CompetitionStep { Name = "Abwurf", StepTypeEnum = StepTypes.TimeFault, MaxPoints = 4 });
            comp.Groups.Add(group);
            // comp is replaced by the server's copy, so its ID and its group IDs are the stored
            // ones used in the comparisons below.
            comp = await client.CreateCompetition(comp);

            var model = await OpenCompetitions();
            var list = model.CompetitionsModel;
            list.SelectedCompetition = list.Competitions.Single(c => c.ID == comp.ID);
            list.DisableCompetitionCommand.Execute(null);
            // Disabling must both set the flag and allow enabling again.
            await TestApp.Until(() => list.SelectedCompetition.Disable && list.CanEnableCompetition);
            Assert.True((await client.GetCompetition(comp.ID)).Disable);
            list.EnableCompetitionCommand.Execute(null);
            await TestApp.Until(() => list.SelectedCompetition.Active && !model.ShowLoading);

            list.ExportCompetitionCommand.Execute(null);
            await TestApp.Until(() => File.Exists(FilePicker.FilePath) && !model.ShowLoading);
            list.ImportCompetitionCommand.Execute(null);
            // The import adds a second competition with the same name, so a count of two shows
            // that the import is complete.
            await TestApp.Until(() => list.Competitions.Count(c => c.Name == name) == 2 && !model.ShowLoading);
            var imported = await client.GetCompetition(list.Competitions.Last(c => c.Name == name).ID);
            Assert.NotEqual(comp.ID, imported.ID);
            // The import must match the original in content but get new IDs, both for itself and
            // for every group.
            Assert.Empty(imported.GetChanges(comp).Items);
            Assert.Equal(Shape(comp), Shape(imported));
            Assert.DoesNotContain(imported.Groups, g => comp.Groups.Any(o => o.ID == g.ID));

            list.SelectedCompetition = list.Competitions.Single(c => c.ID == imported.ID);
            list.DeleteCompetitionCommand.Execute(null);
            await TestApp.Until(() => model.ModalContent is MessageBoxView); // Ja, Nein
            ((MessageBoxView)model.ModalContent).FindControl<StackPanel>("pnlButtons").Children[0].RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            await TestApp.Until(() => list.Competitions.Count(c => c.Name == name) == 1 && !model.ShowLoading);
            // Once deleted, the imported competition is no longer returned by the server.
            Assert.Null(await client.GetCompetition(imported.ID));
        }

        [AvaloniaFact]
        public async Task Competition_SaveCreatesAndUpdatesItWithGroupsStepsMembersAndTeams()
        {
            var client = await _server.Login();
            var member = await client.CreateMember(new Member { FirstName = "Lena", Name = "Reiter" + Guid.NewGuid() });
            // The member is added to cup 2, so it can be picked in the editor's member selection.
            await client.AddCupMember(new CupMember { CupID = 2, MemberID = member.ID });
            var model = await OpenCompetitions();
            var editor = model.CompetitionModel;
            var name = "Dressur " + Guid.NewGuid();

            model.CompetitionsModel.AddCompetitionCommand.Execute(null);
            editor.FormCompetition.Name = name;
            editor.SelectedAgeClass = model.AgeClasses.Single(a => a.ID == 3);
            // Index 1 of the type list must be the Points type, as the check on the created
            // competition expects.
            editor.SelectedCompetitionType = editor.CompetitionTypeList[1];
            editor.AddGroupCommand.Execute(null);
            var tabs = TestApp.Shown<CompetitionView>().GetLogicalDescendants().OfType<TabControl>().First();
            // The "Aufgaben" tab is selected so that the group view is shown and its "Neuer
            // Schritt" button can be found and clicked.
            tabs.SelectedItem = tabs.Items.OfType<TabItem>().Single(t => (string)t.Header == "Aufgaben");
            TestApp.Shown<CompetitionGroupView>().GetLogicalDescendants().OfType<Button>().Single(b => (string)b.Content == "Neuer Schritt").RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            editor.FormCompetition.Groups[0].Steps[0].MaxPoints = 10;
            editor.AddTeamCommand.Execute(null);
            editor.AddMemberCommand.Execute(null);
            var pick = model.SelectCupMemberModel;
            // Member selection opens as its own view, and the test waits until the new member is
            // listed there.
            await TestApp.Until(() => model.CurrentView == CupViews.SelectCupMember && pick.FilteredMembers.Any(m => m.MemberID == member.ID));
            pick.SelectedMembers = pick.FilteredMembers.Where(m => m.MemberID == member.ID).ToList();
            pick.SelectCommand.Execute(null);
            // Selecting returns straight to the competition editor, with no wait needed.
            Assert.Equal(CupViews.Competition, model.CurrentView);
            editor.SaveCommand.Execute(null);
            await TestApp.Until(() => model.CurrentView == CupViews.Competitions && model.CompetitionsModel.Competitions.Any(c => c.Name == name));

            var created = await client.GetCompetition(model.CompetitionsModel.Competitions.Single(c => c.Name == name).ID);
            Assert.Equal((3, CompetitionTypes.Points), (created.AgeClassID, created.CompetitionTypeEnum));
            // The saved competition has two groups named "Neue Gruppe"; only the first holds the
            // new step, with 10 points and not disabled.
            Assert.Equal("Neue Gruppe;0:Neuer Schritt;" + (int)StepTypes.Points + ";10;False|Neue Gruppe;0:", Shape(created));
            Assert.Equal("Team 1", created.Teams.Single().Name);
            Assert.Equal(member.ID, created.Members.Single().MemberID);

            model.CompetitionsModel.SelectedCompetition = model.CompetitionsModel.Competitions.Single(c => c.ID == created.ID);
            model.CompetitionsModel.EditCompetitionCommand.Execute(null);
            // The wait holds until the editor has loaded this very competition, so the edits below
            // apply to it.
            await TestApp.Until(() => model.CurrentView == CupViews.Competition && editor.FormCompetition?.ID == created.ID);
            editor.FormCompetition.Groups[1].Name = "Finale";
            editor.SelectedTeam = editor.FormCompetition.Teams[0];
            editor.RemoveTeamCommand.Execute(null);
            editor.SelectedMembers = editor.FormCompetition.Members.ToList();
            editor.RemoveMemberCommand.Execute(null);
            editor.SaveCommand.Execute(null);
            await TestApp.Until(() => model.CurrentView == CupViews.Competitions && !model.ShowLoading);

            var updated = await client.GetCompetition(created.ID);
            // Unchanged group IDs show that saving updates the existing groups in place instead of
            // replacing them.
            Assert.Equal(created.Groups.Select(g => g.ID), updated.Groups.Select(g => g.ID));
            Assert.Equal("Finale", updated.Groups[1].Name);
            Assert.Empty(updated.Teams);
            Assert.Empty(updated.Members);
        }

        [AvaloniaFact]
        public void GridLayout_WidenedColumnKeepsItsWidthInAFreshGrid()
        {
            TestApp.Start(_server);
            // Each call builds an identical grid whose second column starts at width 80.
            DataGrid Grid() => new DataGrid { Columns = { new DataGridTextColumn { Header = "Name" }, new DataGridTextColumn { Header = "Altersklasse", Width = new DataGridLength(80) } } };
            var grid = Grid();
            grid.Columns[1].Width = new DataGridLength(230);
            // The widened width of 230 is saved under the view name, and a new grid loaded from
            // that name must get 230 and not its built-in 80.
            grid.SaveConfig("CompetitionsView");
            var fresh = Grid();
            fresh.LoadConfig("CompetitionsView");
            Assert.Equal(230, fresh.Columns[1].Width.Value);
        }

        [AvaloniaFact]
        public async Task Competition_WithoutAgeClassIsNotSaved()
        {
            var model = await OpenCompetitions();
            var count = model.CompetitionsModel.Competitions.Count;
            model.CompetitionsModel.AddCompetitionCommand.Execute(null);
            // A new competition with no age class chosen is not saved: the editor stays open and
            // the server's competition count for cup 2 does not change.
            model.CompetitionModel.SaveCommand.Execute(null);
            Assert.Equal(CupViews.Competition, model.CurrentView);
            Assert.Equal(count, (await (await _server.Login()).GetCompetitions(2, null)).Count);
        }
    }
}
