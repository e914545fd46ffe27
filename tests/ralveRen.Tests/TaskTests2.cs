using RalveRen.Server;
using ralveRen.Controls;
using Xunit;

namespace ralveRen.Tests;

// Branches of the complaint, rank and errand map jobs that TaskTests and AndroidTests
// leave out, driven through the app's pages on the console screen. Setup takes tasks through the server's own endpoints.
[Collection("App")]
public class TaskJobsTests2(AppFixture app)
{
    const string Errand = "代取快递送到开化广场";

    // A fresh taker, so that the tasks it takes clash with no seed user other tests rely on.
    User NewUser(string name)
    {
        var u = app.NewUser(name);
        app.LoginAs(u.Mobile, "123456");
        return u;
    }

    // An online task of the merchant, as the server keeps it once published, paid and audited.
    SuperTask OwnTask(decimal commission)
    {
        var merchant = app.Data.Users.Single(x => x.Mobile == "13700000002");
        var t = new SuperTask
        {
            Id = Guid.NewGuid(), Code = "T" + Random.Shared.NextInt64(), HostId = merchant.Id, HostType = "商户",
            Caption = "截图任务" + Random.Shared.Next(1000, 9999), Category = "关注点赞", Limit = "非实时任务", Commission = commission,
            TotalFee = commission * 2, Level = "普通会员", Thumb = "/upload/tasks/follow.jpg", Count = 2, Residue = 2, Status = "展示中",
            Paymode = "微信支付", PublishTime = DateTime.Now, PayTime = DateTime.Now, OverTime = DateTime.Now.AddDays(3),
        };
        app.Locked(db => db.Tasks.Add(t));
        return t;
    }

    // Complaint: a cancelled pick adds nothing, two photos go before the add tile; reopened, the pending complaint is
    // shown with its text and photos and no add tile.
    [Fact]
    public void ComplainWithPhotos()
    {
        var before = Environment.GetEnvironmentVariable("RALVEREN_PHOTOS");
        try
        {
            var u = NewUser("申诉");
            var t = OwnTask(2);
            using (var http = new HttpClient { BaseAddress = new Uri(app.Server.Urls.First()) })
                http.PostAsync($"api/SuperTasks/Take/{t.Id}/{u.Id}", null).Result.EnsureSuccessStatusCode();
            app.Do("tab 5");
            app.Tap("label: 待提交");
            app.Screen.WaitFor(t.Caption);
            app.Tap(t.Caption);
            app.Screen.WaitFor("button: 提交任务");
            app.Tap("toolbar: 申诉");
            app.Screen.WaitFor("申诉内容");
            app.Photos(false);
            app.Tap("addnew.png");
            Assert.DoesNotContain("upload/complaints/", app.Screen.WaitFor("addnew.png"));
            app.Photos(true);
            app.Tap("addnew.png");
            app.Screen.WaitFor("upload/complaints/");
            app.Tap("addnew.png");
            var screen = app.Screen.WaitFor("item 3:");
            Assert.Equal(2, screen.Split("upload/complaints/").Length - 1);
            app.Type("申诉内容", "截图上传后店铺未显示关注");
            Assert.Contains("申诉提交成功！", app.Tap("toolbar: 提交"));
            app.Do("answer 确定");

            var s = app.Data.Schedules.Single(x => x.UserId == u.Id);
            Assert.Equal(("仲裁中", "待处理", "截图上传后店铺未显示关注"), (s.Status, s.Complaint.Status, s.Complaint.Describe));
            Assert.Equal(2, app.Data.Albums.Count(a => a.HostId == s.Complaint.Id));

            app.Do("back");
            app.Tap("toolbar: 申诉");
            screen = app.Screen.WaitFor("upload/complaints/");
            Assert.Contains("截图上传后店铺未显示关注", screen);
            Assert.Equal(2, screen.Split("upload/complaints/").Length - 1);
            Assert.DoesNotContain("addnew.png", screen);
        }
        finally
        {
            Environment.SetEnvironmentVariable("RALVEREN_PHOTOS", before);
            app.Home();
        }
    }

    // Rank: the 排行 tab ranks today's earners and shows the user's own money; logged out it shows zeros.
    [Fact]
    public void RankShowsEarnersAndMyFinance()
    {
        // Two takers who each finished a task today, through the server's take, submit and audit.
        using var http = new HttpClient { BaseAddress = new Uri(app.Server.Urls.First()) };
        User Earner(string name, decimal commission)
        {
            var u = app.NewUser(name);
            var task = OwnTask(commission);
            http.PostAsync($"api/SuperTasks/Take/{task.Id}/{u.Id}", null).Result.EnsureSuccessStatusCode();
            var id = app.Data.Schedules.Single(s => s.UserId == u.Id).Id;
            http.PostAsync($"api/Schedules/Submit/{id}", null).Result.EnsureSuccessStatusCode();
            http.PostAsync($"api/Schedules/Audit/{id}/true", null).Result.EnsureSuccessStatusCode();
            return u;
        }
        var two = Earner("榜二", 2);
        var one = Earner("榜一", 5);

        app.LoginAs(two.Mobile, "123456");
        app.Do("tab 2");
        app.Tap("全部");
        app.Tap("今日");
        var screen = app.Screen.WaitFor(two.RealName);
        Assert.Contains(one.RealName, screen);
        Assert.True(screen.IndexOf(one.RealName) < screen.IndexOf(two.RealName), screen);
        Assert.Contains("今日 +2", screen);
        Assert.Contains("label: +2", screen);

        app.Logout();
        Assert.Contains("今日 +0", app.Do("tab 2"));
        app.Home();
    }

    // Errand map without a device fix: the errand's map still shows both addresses, with no route and no error.
    [Fact]
    public void MapWithoutDeviceLocationShowsPinsOnly()
    {
        var before = Environment.GetEnvironmentVariable("RALVEREN_LOCATION");
        Environment.SetEnvironmentVariable("RALVEREN_LOCATION", null);
        try
        {
            NewUser("地图");
            app.Home();
            if (!app.Screen.Render().Contains(Errand)) app.Tap("往期任务");
            app.Tap(Errand);
            app.Screen.WaitFor("查看地图");
            var screen = app.Tap("查看地图");
            Assert.Contains("地图定位", screen);
            Assert.DoesNotContain("(answer ", screen);
            var map = (CustomMap)((Xamarin.Forms.Shell)app.Screen.Application.MainPage).CurrentPage.FindByName("txmap");
            Assert.Equal(new[] { "送达地", "取货点" }, map.Pins.Select(p => p.Title));
            Assert.Null(map.Polyline);
        }
        finally
        {
            Environment.SetEnvironmentVariable("RALVEREN_LOCATION", before);
            app.Home();
        }
    }
}
