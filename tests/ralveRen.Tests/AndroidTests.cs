// The Android-side jobs joined to their host (ralveRen.Droid): WeChat pay and share, Alipay, saving a picture,
// the map and web renderers, the push registration id at start.
using System.Text.RegularExpressions;
using Com.Tencent.Mm.Opensdk.Modelbase;
using ralveRen.Controls;
using ralveRen.Services;
using Xunit;

namespace ralveRen.Tests;

[Collection("App")]
public class AndroidTests(AppFixture app)
{
    const string User = "13900000003", Password = "123456";

    /// <summary>What the app prints on the console (Log, Toast, SDK logs) while the action runs.</summary>
    static string Printed(Action action)
    {
        var (output, error) = (Console.Out, Console.Error);
        var text = new StringWriter();
        var writer = TextWriter.Synchronized(text);
        Console.SetOut(writer);
        Console.SetError(writer);
        try { action(); }
        finally { Console.SetOut(output); Console.SetError(error); }
        return text.ToString();
    }

    /// <summary>我的 → 充值 → amount → 立即充值: the payment page for a top-up; returns its order code.</summary>
    string OpenRecharge(string amount)
    {
        app.LoginAs(User, Password);
        app.Do("tab 5");
        app.Tap("button: 充值");
        app.Type("请输入充值金额", amount);
        app.Tap("立即充值");
        return Regex.Match(app.Screen.WaitFor("立即支付"), @"编号：(\d+)").Groups[1].Value;
    }

    // WeChat pay: the request goes through WXPayEntryActivity to the SDK, whose answer (not paid) comes back
    // to WxInfo.am_PayResult; the page asks the user to confirm, and the server's pay order stays unpaid.
    [Fact]
    public void WeChatPayAnswersUnpaid()
    {
        var code = OpenRecharge("50");
        var user = app.Data.Users.Single(u => u.Mobile == User);
        var balance = user.Balance;
        BaseResp answer = null;
        AsyncMsg.AsyncMsgEventHandler cancel = (tag, e) => answer = tag as BaseResp;
        WxInfo.am_PayResult.Cancel += cancel;
        string screen;
        try { screen = app.Tap("立即支付"); }
        finally { WxInfo.am_PayResult.Cancel -= cancel; }

        Assert.Equal(-2, answer?.ErrCode);
        Assert.Contains("在线支付状态确认", screen);
        var trade = app.Data.Trades[code];
        Assert.Equal(("微信支付", 50m, user.Id, false), (trade.Channel, trade.Amount, trade.UserId.Value, trade.Done));
        Assert.Equal(balance, user.Balance);
        app.Do("answer 支付遇到问题");
    }

    // Alipay: PayTask answers unpaid and AppShell's "Payed" alert says so.
    [Fact]
    public void AlipayReportsFailure()
    {
        var code = OpenRecharge("30");
        var balance = app.Data.Users.Single(u => u.Mobile == User).Balance;
        app.Tap("radio", 2);
        // The page's own "在线支付状态确认" question and the "Payed" alert come in either order.
        var screen = app.Tap("立即支付");
        if (!screen.Contains("支付失败！") && screen.Contains("在线支付状态确认"))
            app.Do("answer 支付遇到问题");
        Assert.Contains("支付失败！", app.Screen.WaitFor("支付失败！"));
        Assert.Equal(("支付宝支付", 30m, false), (app.Data.Trades[code].Channel, app.Data.Trades[code].Amount, app.Data.Trades[code].Done));
        Assert.Equal(balance, app.Data.Users.Single(u => u.Mobile == User).Balance);
        app.Home();
        // A failed result whose amount holds 10000 is still a failure.
        Xamarin.Forms.MessagingCenter.Send(new object(), "Payed", (IDictionary<string, string>)new Dictionary<string, string>
            { { "resultStatus", "4000" }, { "memo", "订单支付失败" }, { "result", "{\"total_amount\":\"10000.00\"}" } });
        Assert.Contains("支付失败！", app.Screen.WaitFor("支付失败！"));
        app.Home();
    }

    // WeChat share from the invite page: the link with the user's invitation code goes to the SDK.
    [Fact]
    public void WeChatShareSendsInviteLink()
    {
        app.LoginAs(User, Password);
        app.Do("tab 5");
        app.Tap("邀请好友");
        app.Tap("立即邀请好友挣钱");
        var printed = Printed(() => app.Do("answer 朋友圈"));
        var code = app.Data.Users.Single(u => u.Mobile == User).InvCode;
        Assert.Contains($"share to WeChat timeline: 爱维度任务平台 | ", printed);
        Assert.Contains($"invite.html?code={code}", printed);
    }

    // Saving a picture: the invite QR code, opened in the image viewer, is written under the device's Pictures.
    [Fact]
    public void SavePictureWritesToPictures()
    {
        var storage = Directory.CreateTempSubdirectory("ralveRen-storage-").FullName;
        var before = Environment.GetEnvironmentVariable("RALVEREN_STORAGE");
        Environment.SetEnvironmentVariable("RALVEREN_STORAGE", storage);
        try
        {
            app.LoginAs(User, Password);
            app.Do("tab 5");
            app.Tap("邀请好友");
            app.Tap("qrcodes");
            app.Screen.WaitFor("保存图片");
            app.Tap("保存图片");
            Assert.Contains("图片已保存！", app.Screen.WaitFor("图片已保存！"));
            var user = app.Data.Users.Single(u => u.Mobile == User);
            var saved = Directory.GetFiles(Path.Combine(storage, "Pictures", "ralveRen"), "*.png").Single();
            Assert.Equal(File.ReadAllBytes(Path.Combine(app.Data.DataDir, "upload", "qrcodes", $"{user.Id}.png")), File.ReadAllBytes(saved));
        }
        finally
        {
            Environment.SetEnvironmentVariable("RALVEREN_STORAGE", before);
            app.Home();
        }
    }

    // The errand's map: CustomMapRenderer draws both addresses as markers and gets the route from the device's place.
    [Fact]
    public void MapPageDrawsPinsAndRoute()
    {
        var before = Environment.GetEnvironmentVariable("RALVEREN_LOCATION");
        Environment.SetEnvironmentVariable("RALVEREN_LOCATION", "23.37,104.24");
        try
        {
            app.LoginAs(User, Password);
            var errand = app.Data.Tasks.First(t => t.Caption == "代取快递送到开化广场");
            app.Tap(errand.Caption);
            app.Screen.WaitFor("查看地图");
            string screen = null;
            var printed = Printed(() => screen = app.Tap("查看地图"));
            Assert.Contains("地图定位", screen);
            Assert.DoesNotContain("failed", screen);
            Assert.Contains("marker '取货点'", printed);
            Assert.Contains("marker '送达地'", printed);
            var map = ((Xamarin.Forms.Shell)app.Screen.Application.MainPage).CurrentPage.FindByName("txmap") as CustomMap;
            Assert.NotEmpty(map.Polyline);
            Assert.NotNull(map.Center);
        }
        finally
        {
            Environment.SetEnvironmentVariable("RALVEREN_LOCATION", before);
            app.Home();
        }
    }

    // The user agreement (register page): XamlWebViewRenderer shows the article and sizes the view to its content.
    [Fact]
    public void ArticlePageRendersWebView()
    {
        app.Logout();
        app.Do("tab 5");
        app.Tap("登录 / 注册");
        app.Tap("注册新用户");
        var screen = app.Tap("《会员服务协议》");
        Assert.Contains("用户协议", screen);
        Assert.Contains("1. 用户注册时须提供本人真实手机号码", app.Screen.WaitFor("1. 用户注册时"));
        Assert.DoesNotContain("failed", screen);
        var web = ((Xamarin.Forms.Shell)app.Screen.Application.MainPage).CurrentPage.FindByName("Details") as XamlWebView;
        Assert.True(web.HeightRequest > 0);
        app.Home();
    }

    // Push: the registration id set at start reaches the server with login and with register.
    [Fact]
    public void PushIdReachesServer()
    {
        Assert.False(string.IsNullOrEmpty(App.RegistrationId));
        app.Logout();
        var user = app.Data.Users.Single(u => u.Mobile == User);
        user.RegistrationId = null;
        app.LoginAs(User, Password);
        Assert.Equal(App.RegistrationId, user.RegistrationId);

        app.Logout();
        var mobile = "137" + Random.Shared.Next(10000000, 99999999);
        app.Do("tab 5");
        app.Tap("登录 / 注册");
        app.Tap("注册新用户");
        app.Type("登录手机号", mobile);
        app.Type("登录密码", "abc123");
        app.Tap("点击发送");
        app.Do("answer 确定");
        app.Type("输入收到的验证码", RalveRen.Server.Store.LastSmsCode(mobile));
        app.Do($"check {app.Number("checkbox")}");
        app.Tap("button: 注册");
        app.Screen.WaitFor("注册成功！");
        Assert.Equal(App.RegistrationId, app.Data.Users.Single(u => u.Mobile == mobile).RegistrationId);
        app.Home();
    }
}
