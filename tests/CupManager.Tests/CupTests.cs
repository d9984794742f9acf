/*
 * These UI tests cover cup management: creating and renaming a cup, refusing a cup without a name,
 * uploading, downloading and deleting a tender file, managing a cup's members, and closing a cup
 * once all its competitions are finished. They share the server fixture collection, and each test
 * creates its own cup with a GUID in its name. File pickers are replaced by a DispatchProxy-based
 * storage provider, so no dialog appears. Views are reached through model commands, and buttons
 * are pressed by raising their Click event.
 */
using System.Reflection;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.Platform.Storage;
using Avalonia.VisualTree;
using CupManagerApp.ViewModels;
using CupManagerApp.Views;
using CupObjects;
using Xunit;

namespace CupManager.Tests
{
    /// <summary>
    /// The fixture collection is shared with the other test classes of the collection, which
    /// therefore share one server.
    /// </summary>
    [Collection(nameof(StandInServer))]
    public class CupTests
    {
        /// <summary>
        /// This fixture is shared across the whole collection, so cups created here stay on the
        /// server for later tests.
        /// </summary>
        private readonly StandInServer _server;

        public CupTests(StandInServer server)
        {
            _server = server;
        }

        /// <summary>
        /// File pickers: the open picker gives the file at Source, a file created in a folder goes
        /// to Saved.
        /// </summary>
        public class Picker : DispatchProxy
        {
            /// <summary>
            /// The values are static because DispatchProxy.Create builds the instances itself.
            /// Every proxy, whether provider, file or folder, reads the same fields.
            /// </summary>
            public static string Source;
            /// <summary>
            /// Each OpenWriteAsync call replaces this stream with a new one, so only the latest
            /// write is kept.
            /// </summary>
            public static MemoryStream Saved;

            /// <summary>
            /// Every proxy dispatches here by method name. A file proxy's Path is the Uri of
            /// Source, and a folder's CreateFileAsync returns another proxy. Any other member
            /// returns null.
            /// </summary>
            protected override object Invoke(MethodInfo method, object[] args) => method.Name switch
            {
                "OpenFilePickerAsync" => Task.FromResult<IReadOnlyList<IStorageFile>>(new[] { Create<IStorageFile, Picker>() }),
                "get_Path" => new Uri(Source),
                "TryGetWellKnownFolderAsync" => Task.FromResult(Create<IStorageFolder, Picker>()),
                "CreateFileAsync" => Task.FromResult(Create<IStorageFile, Picker>()),
                "OpenWriteAsync" => Task.FromResult<Stream>(Saved = new MemoryStream()),
                _ => null
            };
        }

        /// <summary>
        /// CustomerID 1 is the customer the tests select in the UI too. The GUID keeps cup names
        /// unique across runs on the shared server.
        /// </summary>
        private static Task<Cup> NewCup(CupClient.Client client, string name) => client.CreateCup(new Cup { CustomerID = 1, Name = name + " " + Guid.NewGuid() });

        /// <summary>
        /// The cup view has to be the current view, fully loaded and in the visual tree before its
        /// controls are used.
        /// </summary>
        private static async Task<CupView> ShownCupView(MainViewModel model)
        {
            await TestApp.Until(() => model.CurrentView == CupViews.Cup && !model.ShowLoading && TestApp.Shown<CupView>() != null);
            return TestApp.Shown<CupView>();
        }

        /// <summary>
        /// The second tab of the cup view's first TabControl holds the tender file selector.
        /// </summary>
        private static async Task<SelectFileView> ShownTenderFile(MainViewModel model)
        {
            (await ShownCupView(model)).GetVisualDescendants().OfType<TabControl>().First().SelectedIndex = 1;
            await TestApp.Until(() => TestApp.Shown<SelectFileView>() != null);
            return TestApp.Shown<SelectFileView>();
        }

        /// <summary>
        /// Waits for a message box and presses its "Ja" button by raising the button's Click event.
        /// </summary>
        private static async Task Yes(MainViewModel model)
        {
            await TestApp.Until(() => model.ModalContent is MessageBoxView);
            ((MessageBoxView)model.ModalContent).FindControl<StackPanel>("pnlButtons").Children.OfType<Button>().First(b => (string)b.Content == "Ja").RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        /// <summary>
        /// Raising Click runs the button's handler just as a real click would.
        /// </summary>
        private static void Click(Control view, string button) => view.FindControl<Button>(button).RaiseEvent(new RoutedEventArgs(Button.ClickEvent));

        [AvaloniaFact]
        public async Task Cup_CreateThenEditIt_TheServerAndTheCupListFollow()
        {
            var model = TestApp.Start(_server);
            await TestApp.Login(model);
            // The create button is found by its label in the cup selection view.
            var create = TestApp.Shown<CupSelectView>().GetLogicalDescendants().OfType<Button>().Single(b => (string)b.Content == "Neues Turnier anlegen");
            Assert.True(create.IsEnabled);
            create.Command.Execute(null);
            var name = "Sommer Cup " + Guid.NewGuid();
            (await ShownCupView(model)).GetVisualDescendants().OfType<TextBox>().First().Text = name;
            model.CupModel.SelectedCustomer = model.Customers.Single(c => c.ID == 1);
            model.CupModel.SaveCommand.Execute(null);
            // A successful save leads to the menu and makes the new cup the current one.
            await TestApp.Until(() => model.CurrentView == CupViews.Menu && !model.ShowLoading);
            var id = model.CurrentCup.ID;
            Assert.Equal((name, 1), (model.CurrentCup.Name, model.CurrentCup.CustomerID));

            model.MainMenuModel.EditCupCommand.Execute(null);
            (await ShownCupView(model)).GetVisualDescendants().OfType<TextBox>().First().Text = name + " 2";
            model.CupModel.SaveCommand.Execute(null);
            await TestApp.Until(() => model.CurrentView == CupViews.Menu && !model.ShowLoading);
            // A fresh login reads the cup from the server, not from the program's cached data.
            Assert.Equal(name + " 2", (await (await _server.Login()).GetCup(id)).Name);
            model.ChangeCupCommand.Execute(null);
            // Changing cups reloads the list, which must show the new name.
            await TestApp.Until(() => model.CupSelectModel.Cups.Any(c => c.ID == id && c.Name == name + " 2"));
        }

        [AvaloniaFact]
        public async Task Cup_WithoutNameIsNotSaved()
        {
            var model = TestApp.Start(_server);
            await TestApp.Login(model);
            var count = model.CupSelectModel.Cups.Count;
            model.CupSelectModel.CreateCupCommand.Execute(null);
            // The name is only whitespace, so saving has to be refused.
            model.CupModel.FormCup.Name = " ";
            model.CupModel.SelectedCustomer = model.Customers.Single(c => c.ID == 1);
            Assert.False(model.CupModel.CanSave);
            model.CupModel.SaveCommand.Execute(null);
            // The refused save leaves the cup view open, and the server's cup count stays
            // unchanged.
            Assert.Equal(CupViews.Cup, model.CurrentView);
            Assert.Equal(count, (await (await _server.Login()).GetCups(null)).Count);
        }

        [AvaloniaFact]
        public async Task CupFile_UploadStoreDownloadDelete_TheBytesComeBackTheSame()
        {
            // From here on the program's file pickers are answered by the Picker proxy.
            TestApp.StorageProvider = DispatchProxy.Create<IStorageProvider, Picker>();
            // A new GUID's 16 bytes give file content that earlier runs cannot have left behind.
            var bytes = Guid.NewGuid().ToByteArray();
            // Saved is cleared first, because it is static and may still hold a stream from an
            // earlier test.
            Picker.Saved = null;
            Picker.Source = Path.Combine(Path.GetTempPath(), "CupManagerTests-tender.pdf");
            File.WriteAllBytes(Picker.Source, bytes);
            var client = await _server.Login();
            var cup = await NewCup(client, "Datei Cup");
            var model = await TestApp.OpenCup(_server, cup.ID);

            model.MainMenuModel.EditCupCommand.Execute(null);
            // The select button opens the picker, which returns the file at Picker.Source.
            Click(await ShownTenderFile(model), "btSelect");
            await TestApp.Until(() => model.CupModel.FormCup.TenderFile != null);
            var file = model.CupModel.FormCup.TenderFile;
            // The uploaded file keeps the picked file's name and its byte length.
            Assert.Equal(("CupManagerTests-tender.pdf", bytes.Length), (file.Filename, (int)file.Length));
            model.CupModel.SaveCommand.Execute(null);
            await TestApp.Until(() => model.CurrentView == CupViews.Menu && !model.ShowLoading);
            // After saving, the server's cup refers to the same file ID.
            Assert.Equal(file.ID, (await client.GetCup(cup.ID)).TenderFile.ID);

            model.MainMenuModel.EditCupCommand.Execute(null);
            var tender = await ShownTenderFile(model);
            Assert.Equal(file.ID, tender.File.ID);
            // The view button writes the stored file to a file created through the picker folder,
            // which ends up in Picker.Saved.
            Click(tender, "btView");
            // A MemoryStream stops reporting CanWrite once it is disposed, so this waits until the
            // program has finished writing. ToArray still works afterwards.
            await TestApp.Until(() => Picker.Saved is { CanWrite: false });
            Assert.Equal(bytes, Picker.Saved.ToArray());
            // Deleting clears the form's file and removes the file from the server.
            Click(tender, "btDelete");
            await TestApp.Until(() => model.CupModel.FormCup.TenderFile == null);
            Assert.Null(await client.GetFile(file.ID));
        }

        [AvaloniaFact]
        public async Task CupMembers_AddFromMembersEditWithCompetitionsRemove()
        {
            var client = await _server.Login();
            var cup = await NewCup(client, "Nenn Cup");
            var member = await client.CreateMember(new Member { FirstName = "Mia", Name = "Nennung" + Guid.NewGuid(), Birth = new DateTime(2012, 3, 4) });
            var model = await TestApp.OpenCup(_server, cup.ID);
            var list = model.CupMemberManagementModel;
            model.MainMenuModel.OpenCupMemberManagementCommand.Execute(null);
            await TestApp.Until(() => !model.ShowLoading && TestApp.Shown<CupMemberManagementView>() != null);

            list.AddItemCommand.Execute(null);
            await TestApp.Until(() => TestApp.Shown<SelectMemberView>() != null && model.SelectMemberModel.FilteredMembers.Any(m => m.ID == member.ID));
            // Exactly the created member is selected in the member picker.
            model.SelectMemberModel.SelectedMembers = model.SelectMemberModel.FilteredMembers.Where(m => m.ID == member.ID).ToList();
            model.SelectMemberModel.SelectCommand.Execute(null);
            await TestApp.Until(() => model.CurrentView == CupViews.CupMemberManagement && list.FilteredList.Any(e => e.MemberID == member.ID));
            // The competition is created on the server after the member joins the cup, so the
            // member's edit view has to load it from there.
            var competition = new Competition { CupID = cup.ID, AgeClassID = 3, Name = "Dressur " + Guid.NewGuid() };
            competition.Members.Add(new CompetitionMember { MemberID = member.ID });
            await client.CreateCompetition(competition);

            // The new cup holds only this member, so Single picks it.
            list.SelectedItem = list.FilteredList.Single();
            list.EditItemCommand.Execute(null);
            await TestApp.Until(() => model.CurrentView == CupViews.CupMember && model.CupMemberModel.Competitions.Count == 1);
            Assert.Equal(competition.Name, model.CupMemberModel.Competitions[0].Competition.Name);
            model.CupMemberModel.FormItem.StartNumber = 17;
            model.CupMemberModel.SaveCommand.Execute(null);
            // The list must show the new start number, and the server must store it.
            await TestApp.Until(() => model.CurrentView == CupViews.CupMemberManagement && !model.ShowLoading && list.FilteredList.Any(e => e.StartNumber == 17));
            Assert.Equal(17, (await client.GetCup(cup.ID)).Members.Single().StartNumber);

            list.SelectedItem = list.FilteredList.Single();
            list.DeleteItemCommand.Execute(null);
            // Deleting asks for confirmation, which Yes answers.
            await Yes(model);
            await TestApp.Until(() => list.DataList.Count == 0 && !model.ShowLoading);
            Assert.Empty((await client.GetCup(cup.ID)).Members);
        }

        [AvaloniaFact]
        public async Task SelectContest_AllCompetitionsFinished_ClosesTheCup()
        {
            var client = await _server.Login();
            var cup = await NewCup(client, "Abschluss Cup");
            // The cup's only competition is already finished when the cup is opened.
            await client.CreateCompetition(new Competition { CupID = cup.ID, AgeClassID = 3, Name = "Springen", IsFinished = true });
            var model = await TestApp.OpenCup(_server, cup.ID);
            model.MainMenuModel.OpenContestCommand.Execute(null);
            // Opening contest selection with nothing left to judge offers to close the cup, and
            // the offer is accepted.
            await Yes(model);
            await TestApp.Until(() => model.CurrentView == CupViews.Menu && !model.ShowLoading);
            // The cup is finished both in the program and on the server.
            Assert.True(model.CurrentCup.IsFinished);
            Assert.True((await client.GetCup(cup.ID)).IsFinished);
        }
    }
}
