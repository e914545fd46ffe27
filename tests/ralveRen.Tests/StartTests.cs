using Xunit;

namespace ralveRen.Tests;

[Collection("App")]
public class StartTests(AppFixture app)
{
    // The app starts and picks its theme from the device (the console device is light).
    [Fact]
    public void StartPicksTheme() => Assert.Equal("LightTheme", app.Screen.Application.Properties["theme"]);

    // The launcher ran MainActivity.OnCreate to its end (the track client comes last but one), and the tabs switch.
    [Fact]
    public void StartRunsMainActivityThrough()
    {
        Assert.NotNull(ralveRen.Droid.MainActivity.aMapTrackClient);
        app.Home();
        Assert.Contains("tabs: 1 首页 | 2 排行 | 3 发布 | 4 消息 | 5 我的*", app.Do("tab 5"));
    }

    // With the setting, 首页 shows the server's adverts, notices, menus and online tasks.
    [Fact]
    public void HomeShowsServerData()
    {
        app.Home();
        var d = app.Data;
        var online = d.Tasks.Where(t => t.Status == "展示中" && t.Residue > 0 && t.OverTime > DateTime.Now).ToList();
        var page = app.Screen.WaitFor(online[0].Caption);
        Assert.All(online, t => Assert.Contains(t.Caption, page));
        Assert.All(d.Notices.Where(n => n.Seat == "首页公告"), n => Assert.Contains(n.Content, page));
        Assert.All(d.Menus.Where(m => m.Category == "首页菜单"), m => Assert.Contains(m.Label, page));
        Assert.All(d.Adverts.Where(a => a.Seat == "首页轮播"), a => Assert.Contains(a.Thumb, page));
    }
}
