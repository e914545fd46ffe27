// Stand-in for the app's backend (not in the repo) and the map web services: one ASP.NET Core host,
// bound to loopback, serving every path the client calls once RALVEREN_SERVER replaces its hosts.
using Microsoft.Extensions.FileProviders;

namespace RalveRen.Server;

public static class ServerHost
{
    public const string DefaultUrl = "http://127.0.0.1:5080";

    /// <summary>Builds the server on <paramref name="url"/>; uploads go under <paramref name="dataDir"/>
    /// (default: a temp folder), first data from <paramref name="seedPath"/> (default: seed.json beside the server).</summary>
    public static WebApplication Build(string url, string dataDir = null, string seedPath = null)
    {
        var baseDir = Path.GetDirectoryName(typeof(ServerHost).Assembly.Location);
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = baseDir });
        builder.WebHost.UseUrls(url ?? DefaultUrl);
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.Services.ConfigureHttpJsonOptions(o =>
        {
            o.SerializerOptions.PropertyNamingPolicy = System.Text.Json.JsonNamingPolicy.CamelCase;
            o.SerializerOptions.PropertyNameCaseInsensitive = true;
            // Chinese text and '&'/'+' go out as they are: the client strips quotes from bare strings itself.
            o.SerializerOptions.Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping;
        });
        dataDir ??= Path.Combine(Path.GetTempPath(), "ralveRen-server-data");
        var db = Store.Load(seedPath ?? Path.Combine(baseDir, "seed.json"), Path.GetFullPath(dataDir));
        builder.Services.AddSingleton(db);

        var app = builder.Build();
        app.UseWebSockets();
        app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(db.DataDir) });
        // The client's calls are synchronous and few; one API request at a time keeps the data consistent.
        app.Use(async (ctx, next) =>
        {
            if (!ctx.Request.Path.StartsWithSegments("/api")) { await next(); return; }
            await db.Gate.WaitAsync();
            try { await next(); } finally { db.Gate.Release(); }
        });

        var api = app.MapGroup("/api");
        UserEndpoints.Map(api, db);
        TaskEndpoints.Map(api, db);
        MallEndpoints.Map(api, db);
        WalletEndpoints.Map(api, db);
        ContentEndpoints.Map(api, db);
        Media.Map(app, api, db);
        Maps.Map(app, db);
        return app;
    }
}

public class Program
{
    public static void Main(string[] args)
    {
        string url = null, data = null;
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--urls") url = args[i + 1];
            if (args[i] == "--data") data = args[i + 1];
        }
        url ??= Environment.GetEnvironmentVariable("ASPNETCORE_URLS") ?? Environment.GetEnvironmentVariable("RALVEREN_SERVER") ?? ServerHost.DefaultUrl;
        data ??= Environment.GetEnvironmentVariable("RALVEREN_DATA");
        var app = ServerHost.Build(url, data);
        Console.WriteLine($"ralveRen stand-in server on {url}");
        app.Run();
    }
}
