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

    /// <summary>Reads or changes the server's data under its gate, as the server's own requests do.</summary>
    public T Locked<T>(Func<Store, T> work)
    {
        Data.Gate.Wait();
        try { return work(Data); } finally { Data.Gate.Release(); }
    }

    public void Locked(Action<Store> work) => Locked(d => { work(d); return 0; });

    /// <summary>A fresh account in the server's data, so that a test's changes touch no seed user other tests rely on.
    /// With a real name (the prefix and the mobile's last four digits) it is verified; without one it is 未实名.</summary>
    public User NewUser(string realName = null, decimal balance = 0, string state = null, string refCode = null)
    {
        var mobile = "136" + Random.Shared.Next(10000000, 99999999);
        var u = new User
        {
            Id = Guid.NewGuid(), Mobile = mobile, UserName = mobile, Password = "123456", RealName = realName == null ? null : realName + mobile[^4..],
            Avatar = "/upload/images/noavatar.png", Sex = "未知", Role = "Normal", State = state ?? (realName == null ? "未实名" : "已实名"),
            Level = "普通会员", Stars = 9, Honor = 1, Balance = balance, InvCode = "T" + Random.Shared.Next(100000, 999999), RefCode = refCode,
            RegTime = DateTime.Now,
        };
        Locked(d => d.Users.Add(u));
        return u;
    }

    /// <summary>Points Plugin.Media's stand-in at a new folder holding one image, or none (a cancelled pick).</summary>
    public void Photos(bool withPhoto = true)
    {
        var dir = Directory.CreateTempSubdirectory("ralveRen-photos-").FullName;
        if (withPhoto)
            File.WriteAllBytes(Path.Combine(dir, "photo.png"), Convert.FromBase64String(
                "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4z8AAAAMBAQDJ/pLvAAAAAElFTkSuQmCC"));
        Environment.SetEnvironmentVariable("RALVEREN_PHOTOS", dir);
    }

    /// <summary>Runs one console command, as a user types it, and returns the screen after it.</summary>
    public string Do(string command) => Screen.Execute(command);

    /// <summary>The number of the interactive element whose block on the current screen holds the text.</summary>
    public int Number(string text, int occurrence = 1)
    {
        var lines = Screen.Render().Split('\n');
        for (int i = 0; i < lines.Length; i++)
        {
            if (!lines[i].Contains(text) || --occurrence > 0) continue;
            for (int j = i; j >= 0; j--)
            {
                var m = System.Text.RegularExpressions.Regex.Match(lines[j], @"^\s*\[(\d+)\]");
                if (m.Success) return int.Parse(m.Groups[1].Value);
                if (!lines[j].StartsWith(" ")) break;
            }
        }
        throw new InvalidOperationException($"no element holds '{text}' on:\n{Screen.Render()}");
    }

    public string Tap(string text, int occurrence = 1) => Do($"tap {Number(text, occurrence)}");
    public string Type(string text, string value) => Do($"type {Number(text)} {value}");

    /// <summary>Back to the first tab's root, with every dialog answered and pushed page popped.</summary>
    public void Home()
    {
        for (int i = 0; i < 10 && (Screen.Render().Contains("(answer ") || Screen.Application.MainPage.Navigation.ModalStack.Count > 0
            || ((Xamarin.Forms.Shell)Screen.Application.MainPage).CurrentPage.Navigation.NavigationStack.Count > 1); i++)
            Do("back");
        Do("tab 1");
    }

    bool LoggedIn => Screen.Application.Properties.ContainsKey("userId");

    /// <summary>Logs in through the UI (我的 -> 登录 / 注册 -> Login page), logging out first if another user is in; ends on Home().</summary>
    public void LoginAs(string mobile, string password)
    {
        Home();
        if (LoggedIn && Equals(Screen.Application.Properties.TryGetValue("mobile", out var m) ? m : null, mobile)) return;
        Logout();
        Do("tab 5");
        Tap("登录 / 注册");
        Type("登录手机号", mobile);
        Type("登录密码", password);
        Tap("button: 登录");
        for (int i = 0; i < 3 && Screen.Render().Contains("(answer "); i++) Do("answer 确定");
        if (!LoggedIn) throw new InvalidOperationException($"login as {mobile} failed:\n{Screen.Render()}");
        Home();
    }

    /// <summary>Logs out the way a user does, with the 我的 page's 退出登录 button; nothing when nobody is logged in. Ends on Home().</summary>
    public void Logout()
    {
        Home();
        if (!LoggedIn) return;
        Do("tab 5");
        Screen.WaitFor("退出登录");
        Tap("button: 退出登录");
        Home();
    }
}

[CollectionDefinition("App")]
public class AppCollection : ICollectionFixture<AppFixture> { }
