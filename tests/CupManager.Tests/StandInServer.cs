using CupClient;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace CupManager.Tests
{
    /// <summary>
    /// The server stand-in stubs/CupServer, started once in this process on 127.0.0.1 with a free
    /// port for every test class of the collection "StandInServer".
    /// </summary>
    public class StandInServer : IAsyncLifetime
    {
        private WebApplication _app;

        /// <summary>
        /// The server address as the program takes it, e.g. http://127.0.0.1:41234.
        /// </summary>
        public string Url { get; private set; }

        public string UpdateService => Url + "/UpdateService.svc";

        public async Task InitializeAsync()
        {
            _app = CupServer.Program.Create(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning" });
            await _app.StartAsync();
            Url = _app.Urls.First();
        }

        public async Task DisposeAsync()
        {
            await _app.DisposeAsync();
        }

        /// <summary>
        /// A new Client logged in with the seed's admin account.
        /// </summary>
        public async Task<Client> Login()
        {
            var client = new Client(Url, false);
            Assert.True((await client.Login("admin", "admin")).Result > 0);
            return client;
        }
    }

    [CollectionDefinition(nameof(StandInServer))]
    public class StandInServerCollection : ICollectionFixture<StandInServer>
    {
    }
}
