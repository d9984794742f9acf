/*
 * Checks Updater against the shared server's update service. CheckForUpdate reports a version only
 * if it is newer than the current one, through both the UpdateFound event and the UpdateInfo
 * property. DownloadUpdate writes the offered file byte for byte.
 */
using PELLERIX.Update;
using Xunit;

namespace CupManager.Tests
{
    [Collection(nameof(StandInServer))]
    public class UpdaterTests
    {
        private readonly StandInServer _server;

        public UpdaterTests(StandInServer server)
        {
            _server = server;
            // ServiceAddress is static. Setting it in the constructor puts it in place before
            // every test.
            Updater.ServiceAddress = server.UpdateService;
        }

        [Theory]
        [InlineData("1.0.3.0", "1.0.4.0")]
        [InlineData("1.0.4.0", null)]
        public async Task CheckForUpdate_FindsOnlyANewerVersion(string version, string found)
        {
            var updater = new Updater("YOUR_UPDATE_ID", version);
            UpdateInfo info = null;
            updater.UpdateFound += u => info = u;

            await updater.CheckForUpdate();
            Assert.Equal(found, info?.UpdateVersion);
            // The event must hand over the same object that the property holds.
            Assert.Same(info, updater.UpdateInfo);
        }

        [Fact]
        public async Task DownloadUpdate_WritesTheOfferedFile()
        {
            var updater = new Updater("YOUR_UPDATE_ID", "1.0.3.0");
            // The check must come first, so the updater has an offer to download.
            await updater.CheckForUpdate();
            var done = new TaskCompletionSource();
            // DownloadUpdate reports its end only through these events. The TaskCompletionSource
            // turns them into an awaitable task with a ten-second limit.
            updater.DownloadCompleted += () => done.SetResult();
            updater.DownloadError += e => done.SetException(e);

            updater.DownloadUpdate(Directory.CreateTempSubdirectory().FullName);
            await done.Task.WaitAsync(TimeSpan.FromSeconds(10));
            var expected = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Updates", "CupManagerUpdate-1.0.4.0.txt"));
            Assert.Equal(expected, File.ReadAllBytes(updater.DownloadedFile));
            Assert.Equal(expected.Length, updater.TotalBytes);
        }
    }
}
