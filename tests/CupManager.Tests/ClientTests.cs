using CupClient;
using Xunit;

namespace CupManager.Tests
{
    public class ClientFailureTests
    {
        // Nothing listens on port 9 of this machine, so every call fails to connect.
        private const string Unreachable = "http://127.0.0.1:9";

        public static IEnumerable<object[]> Clients()
        {
            yield return new object[] { new Client(Unreachable, false) };
            yield return new object[] { new RestClient(Unreachable, false) };
        }

        [Theory]
        [MemberData(nameof(Clients))]
        public async Task AnUnreachableServerIsRecordedAsMinus99AndGivesNullOrFalse(IClient client)
        {
            Assert.Null(await client.GetAgeClasses());
            Assert.Equal(-99, client.LastResult);
            Assert.False(string.IsNullOrEmpty(client.LastError));
            Assert.False(await client.DeleteCup(1));
            Assert.Equal(-99, client.LastResult);
        }
    }
}
