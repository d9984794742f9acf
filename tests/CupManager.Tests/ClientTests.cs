/*
 * Tests the two IClient implementations without the shared server. First, both are pointed at an
 * address where nothing answers, to check how failures are recorded. Second, RestClient is run
 * against a small in-process ASP.NET Core service whose replies each test makes up, to check how
 * responses are mapped into objects.
 */
using CupClient;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CupManager.Tests
{
    public class ClientFailureTests
    {
        // Nothing listens on port 9 of this machine, so every call fails to connect.
        private const string Unreachable = "http://127.0.0.1:9";

        /// <summary>
        /// Each item becomes one run of the theory, so the same checks apply to the SOAP client and
        /// to the REST client.
        /// </summary>
        public static IEnumerable<object[]> Clients()
        {
            yield return new object[] { new Client(Unreachable, false) };
            yield return new object[] { new RestClient(Unreachable, false) };
        }

        [Theory]
        [MemberData(nameof(Clients))]
        public async Task AnUnreachableServerIsRecordedAsMinus99AndGivesNullOrFalse(IClient client)
        {
            // A call that returns an object gives null on a connection failure, records -99 as
            // LastResult and sets a non-empty LastError.
            Assert.Null(await client.GetAgeClasses());
            Assert.Equal(-99, client.LastResult);
            Assert.False(string.IsNullOrEmpty(client.LastError));
            // A call that returns a bool gives false instead and sets LastResult to -99 again.
            Assert.False(await client.DeleteCup(1));
            Assert.Equal(-99, client.LastResult);
        }
    }

    public class RestClientTests
    {
        /// <summary>
        /// Runs a REST service on a free port of 127.0.0.1 that answers every operation with what
        /// answer gives for the operation name and the request, and calls test with a RestClient for it.
        /// </summary>
        private static async Task WithService(Func<string, JObject, object> answer, Func<RestClient, Task> test)
        {
            // Port 0 lets the system pick a free port. The log level setting keeps the host's
            // console output to warnings.
            var app = WebApplication.CreateBuilder(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning" }).Build();
            // One route serves every service and operation. The request body is parsed as a
            // JObject and passed to answer together with the operation name, and the reply is
            // serialized with Newtonsoft.
            app.MapPost("/api/{service}/{operation}", async (HttpContext ctx, string operation) =>
                Results.Text(JsonConvert.SerializeObject(answer(operation, JObject.Parse(await new StreamReader(ctx.Request.Body).ReadToEndAsync()))), "application/json"));
            await app.StartAsync();
            try
            {
                // After StartAsync, Urls holds the address actually bound, with its real port, and
                // not the port 0 that was asked for.
                await test(new RestClient(app.Urls.First(), false));
            }
            finally
            {
                // Disposing in finally shuts the host down even when the test's assertions throw.
                await app.DisposeAsync();
            }
        }

        [Fact]
        public Task Login_AFailedLoginWithOnlyResultAndMessageGivesThem() =>
            WithService((op, req) => new { result = -1, errorMessage = "Falsches Passwort" }, async client =>
            {
                var login = await client.Login("admin", "falsch");
                Assert.Equal(-1, login.Result);
                Assert.Equal("Falsches Passwort", login.ErrorMessage);
                Assert.False(login.IsAdmin);
            });

        [Fact]
        public Task UpdateCupMember_KeepsTheHeight() =>
            WithService((op, req) => new { result = 1, member = req["member"] }, async client =>
            {
                var member = new CupObjects.CupMember { ID = 5, CupID = 2, MemberID = 3, JoinDate = DateTime.UtcNow, Height = 1.48 };
                Assert.Equal(1.48, (await client.UpdateCupMember(member)).Height);
            });
    }
}
