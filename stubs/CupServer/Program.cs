// Stand-in for the program's server: a small ASP.NET Core program that holds its data in memory
// and answers CupClient.Client (nine SOAP services, file upload and download) and the updater.
using Microsoft.AspNetCore.StaticFiles;

namespace CupServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Create(args).Run();
        }

        /// <summary>
        /// Builds the stand-in with the seed data: the SOAP services at /{Name}Svc/ and
        /// /UpdateService.svc, the file content at /Upload and /Files, the update files at
        /// /Updates/{name}. The data files lie beside the program.
        /// </summary>
        public static WebApplication Create(string[] args)
        {
            var app = WebApplication.CreateBuilder(args).Build();
            var dir = AppContext.BaseDirectory;
            var services = new Services(Path.Combine(dir, "seed.json"));

            app.MapPost("/{service}", ctx => Soap.Handle(ctx, services, Path.Combine(dir, "products.json")));

            // Client.UploadFile posts one file as multipart form data and counts only "OK" as success.
            app.MapPost("/Upload", async (HttpContext ctx, int id) =>
            {
                var file = (await ctx.Request.ReadFormAsync()).Files[0];
                var content = new MemoryStream();
                await file.CopyToAsync(content);
                return services.Upload(ctx.Request.Cookies["SessID"], id, file.FileName, content.ToArray()) ? "OK" : "Fehler";
            });
            app.MapGet("/Files", (HttpContext ctx, int id) =>
                services.Download(ctx.Request.Cookies["SessID"], id) is byte[] content ? Results.Bytes(content) : Results.NotFound());

            app.MapGet("/Updates/{name}", (string name) =>
            {
                new FileExtensionContentTypeProvider().TryGetContentType(name, out var type);
                return Results.File(Path.Combine(dir, "Updates", Path.GetFileName(name)), type);
            });
            return app;
        }
    }
}
