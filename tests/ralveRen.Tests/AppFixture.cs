// Starts what the tests go through: the stand-in server on a free loopback port with a fresh data folder,
// RALVEREN_SERVER pointing at it, then the app as the launcher starts it (the MainLauncher activity).
using System.Reflection;
using Android.App;
using Android.Content;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using RalveRen.Server;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace ralveRen.Tests;

public sealed class AppFixture : IDisposable
{
    public WebApplication Server { get; }
    public Store Data => Server.Services.GetRequiredService<Store>();
    public ConsoleScreen Screen { get; }

    public AppFixture()
    {
        var dataDir = Directory.CreateTempSubdirectory("ralveRen-tests-").FullName;
        Server = ServerHost.Build("http://127.0.0.1:0", dataDir);
        Server.StartAsync().GetAwaiter().GetResult();
        // Before any type of the app is touched: its clients take their addresses from this setting.
        Environment.SetEnvironmentVariable("RALVEREN_SERVER", Server.Urls.First());

        var droid = Assembly.Load("ralveRen.Droid");
        var launcher = droid.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
        var context = Android.App.Application.Context;
        context.StartActivity(new Intent(context, launcher));
        Screen = ConsoleScreen.Current;
    }

    public void Dispose() => Server.StopAsync().GetAwaiter().GetResult();
}

[CollectionDefinition("App")]
public class AppCollection : ICollectionFixture<AppFixture> { }
