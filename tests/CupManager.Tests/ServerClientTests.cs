/*
 * Runs the Client against the one server that the StandInServer fixture starts for the whole
 * collection. It covers login and logout, the full life of an age class with its change logs, a
 * file upload and download, and the ranking of competition results. Most tests get a logged-in
 * Client from the fixture's Login helper, which already asserts a positive Result. All tests share
 * one server, so records from earlier tests stay there; the age-class test therefore filters by a
 * time taken just before it creates its record.
 */
using CupClient;
using CupObjects;
using Xunit;

namespace CupManager.Tests
{
    [Collection(nameof(StandInServer))]
    public class ServerClientTests
    {
        private readonly StandInServer _server;

        public ServerClientTests(StandInServer server)
        {
            _server = server;
        }

        [Fact]
        public async Task Login_RightPasswordGivesSessionAndRights_WrongOneTheServersErrorAndKeepsTheSession()
        {
            var client = new Client(_server.Url, false);
            var ok = await client.Login("admin", "admin");
            Assert.Equal(ok.SessionID, client.SessionID);
            Assert.True(ok.IsAdmin);
            // The admin account is expected to report exactly this rights value.
            Assert.Equal(511u, ok.FunctionalRights);

            // A failed login must leave the earlier session on the client. Its Result is at most
            // zero, and LastResult and LastError repeat what the reply holds.
            var wrong = await client.Login("admin", "falsch");
            Assert.True(wrong.Result <= 0);
            Assert.True(client.LastResult <= 0);
            Assert.False(string.IsNullOrEmpty(wrong.ErrorMessage));
            Assert.Equal(wrong.ErrorMessage, client.LastError);
            Assert.Equal(ok.SessionID, client.SessionID);
        }

        [Fact]
        public async Task Logout_EndsTheSession()
        {
            var client = await _server.Login();
            var session = client.SessionID;

            Assert.True(await client.Logout());
            Assert.Null(client.SessionID);
            // The old ID is put back by hand, so the next call shows that the server ended the
            // session and not just the client.
            client.SessionID = session;
            // With an ended session the call answers null instead of throwing, and the failure
            // shows only in LastResult.
            Assert.Null(await client.GetAgeClasses(null));
            Assert.True(client.LastResult <= 0);
        }

        [Fact]
        public async Task AgeClass_CreateReadUpdateDelete_WithChangedAfterAndTheirLogs()
        {
            var client = await _server.Login();
            // GetAgeClasses(before) returns the classes changed after this moment. The time must
            // be taken before the create call, or the new class could fall outside the filter.
            var before = DateTime.Now;
            var created = await client.CreateAgeClass(new AgeClass { CustomerID = 1, Name = "U12", StartAge = 8 });
            created.Name = "U14";

            Assert.Equal("U14", (await client.UpdateAgeClass(created)).Name);
            Assert.Equal("U14", (await client.GetAgeClass(created.ID)).Name);
            Assert.Equal(new[] { created.ID }, (await client.GetAgeClasses(before)).Select(a => a.ID));
            Assert.True(await client.DeleteAgeClass(created.ID));
            Assert.Null(await client.GetAgeClass(created.ID));
            // The logs are filtered by object type and ID. They come newest first, so logs[1] is
            // the update entry, and its Changes text holds the new name.
            var logs = await client.GetLogs(null, (int)CupObjectTypes.AgeClass, created.ID, 10);
            Assert.Equal(new[] { ActionTypes.Delete, ActionTypes.Update, ActionTypes.Create }, logs.Select(l => l.ActionType));
            Assert.Contains("U14", logs[1].Changes);
        }

        [Fact]
        public async Task UploadFile_ThenDownloadFile_GivesTheSameBytes()
        {
            var client = await _server.Login();
            var file = await client.CreateFile(new Files { CustomerID = 1, Folder = "Tests", Filename = "a.bin" });
            // The bytes include 0, 255 and CR LF, so any text conversion or line-ending change on
            // the way would show up as a mismatch.
            var bytes = new byte[] { 0, 1, 2, 250, 255, 13, 10 };
            var path = Path.GetTempFileName();
            File.WriteAllBytes(path, bytes);

            // Unlike the other calls, UploadFile is synchronous: it reads the local file by path
            // and returns a bool.
            Assert.True(client.UploadFile(file.ID, path));
            Assert.Equal(bytes, await client.DownloadFile(file.ID));
            File.Delete(path);
        }

        [Fact]
        public async Task DownloadFile_OfAFileWithoutContentGivesNull()
        {
            var client = await _server.Login();
            var file = await client.CreateFile(new Files { CustomerID = 1, Folder = "Tests", Filename = "leer.bin" });

            // A file record that never got content gives null, not an empty array.
            Assert.Null(await client.DownloadFile(file.ID));
        }

        [Fact]
        public async Task CompetitionEvaluation_RanksTheResultsByPoints()
        {
            var client = await _server.Login();
            var step = new CompetitionStep { Name = "Note", StepTypeEnum = StepTypes.Points, MaxPoints = 10 };
            var comp = await client.CreateCompetition(new Competition
            {
                CupID = 2, AgeClassID = 3, Name = "Dressur", CompetitionTypeEnum = CompetitionTypes.Points,
                Groups = new() { new CompetitionGroup { Name = "A", Steps = new() { step } } }
            });
            var group = comp.Groups[0];
            // This builds one member's result with a single group result and step result. It uses
            // the group and step IDs the server assigned, so it only works after CreateCompetition
            // has returned.
            CompetitionResult Result(int member, double points) => new CompetitionResult
            {
                CompetitionID = comp.ID, MemberID = member,
                GroupResults = new() { new CompetitionGroupResult { CompetitionGroupID = group.ID,
                    StepResults = new() { new CompetitionStepResult { CompetitionStepID = group.Steps[0].ID, Points = points } } } }
            };

            var items = await client.CreateCompetitionResult(new() { Result(101, 6), Result(102, 9), Result(103, 7.5) });
            Assert.All(items, i => Assert.True(i.Result > 0));
            // The evaluation must be created on the server before GetCompetitionEvaluation can
            // return it.
            Assert.True(await client.CreateCompetitionEvaluation(comp.ID));
            // The rows are sorted by Place because the order the server returns is not asserted.
            // Points 9 > 7.5 > 6 give members 102, 103 and 101 places 1 to 3, and Result carries
            // the points.
            var ranking = (await client.GetCompetitionEvaluation(comp.ID)).OrderBy(e => e.Place).ToList();
            Assert.Equal(new[] { 102, 103, 101 }, ranking.Select(e => e.MemberID));
            Assert.Equal(new[] { 1, 2, 3 }, ranking.Select(e => e.Place));
            Assert.Equal(new[] { 9, 7.5, 6 }, ranking.Select(e => e.Result));
        }
    }
}
