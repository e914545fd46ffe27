/*
 * Drives the account flows end to end through the app's rendered console screen: each test taps,
 * types and answers alerts through the AppFixture, then checks both the screen text and the server
 * records in app.Data. The App collection gives every test the same fixture, so each test first
 * logs in or out rather than relying on the state an earlier test left behind. Accounts come
 * either from the seeded number in Normal or from app.NewUser, whose password the tests take to be
 * 123456.
 */
using RalveRen.Server;
using Xunit;

namespace ralveRen.Tests;

// The account jobs, driven through the app's pages on the console screen.
[Collection("App")]
public class AccountTests(AppFixture app)
{
    const string Normal = "13900000003";

    /// <summary>
    /// Gives "135" plus eight random digits, an 11-digit number such as 13512345678, so a
    /// registration normally starts from an unused mobile.
    /// </summary>
    static string NewMobile() => "135" + Random.Shared.Next(10000000, 99999999);

    void AnswerAll()
    {
        // Dismisses pending alerts one by one while the screen still shows an answer prompt; the
        // cap of five ends the loop even if a prompt keeps coming back.
        for (int i = 0; i < 5 && app.Screen.Render().Contains("(answer "); i++) app.Do("answer 确定");
    }

    // Login and logout: a wrong password shows the failure alert; logging in after logging out works again.
    [Fact]
    public void LoginFailsOnWrongPasswordThenLogsInOutAndInAgain()
    {
        app.Logout();
        app.Do("tab 5");
        app.Tap("登录 / 注册");
        app.Type("登录手机号", Normal);
        app.Type("登录密码", "wrong");
        // The server finds no account matching this number and password, so the app shows its
        // failure alert and stores no userId.
        Assert.Contains("登录失败", app.Tap("button: 登录"));
        app.Do("answer 确定");
        Assert.False(app.Screen.Application.Properties.ContainsKey("userId"));
        app.Type("登录密码", "123456");
        app.Tap("button: 登录");
        // Login is checked through the profile page, which shows the Normal account's name once it
        // has loaded.
        Assert.Contains("王小二", app.Screen.WaitFor("王小二"));
        Assert.Contains("登录 / 注册", app.Tap("button: 退出登录"));
        Assert.False(app.Screen.Application.Properties.ContainsKey("userId"));
        app.LoginAs(Normal, "123456");
        Assert.Equal(Normal, app.Screen.Application.Properties["mobile"]);
    }

    // Register: phone check on leaving the field, code sent by SMS, agreement and its article, wrong code refused.
    [Fact]
    public void RegisterWithSmsCode()
    {
        app.Logout();
        app.Do("tab 5");
        app.Tap("登录 / 注册");
        app.Tap("注册新用户");
        // Typing a number that is already registered triggers the phone check when the field is
        // left, and the server answers that the number is taken.
        Assert.Contains("该手机号已注册", app.Type("登录手机号", Normal));
        app.Do("answer 确定");
        var mobile = NewMobile();
        app.Type("登录手机号", mobile);
        app.Type("登录密码", "pw1234");
        Assert.Contains("短信验证码成功", app.Tap("点击发送"));
        app.Do("answer 确定");
        // The code was made by the app and passed to the server's SMS endpoint; the test reads
        // back the last one sent to this mobile.
        var code = Store.LastSmsCode(mobile);
        Assert.NotNull(code);
        Assert.Contains("爱维度用户服务协议", app.Tap("《会员服务协议》"));
        app.Do("back");
        app.Do($"check {app.Number("checkbox")}");
        // Chooses a code certain to differ from the real one: 111111 when the real code happens to
        // be 000000, otherwise 000000.
        app.Type("输入收到的验证码", code == "000000" ? "111111" : "000000");
        Assert.Contains("请填写正确的手机号和验证码", app.Tap("button: 注册"));
        app.Do("answer 确定");
        // A wrong code is refused before any account is created, so no user with this mobile
        // exists yet.
        Assert.DoesNotContain(app.Data.Users, u => u.Mobile == mobile);
        app.Type("输入收到的验证码", code);
        Assert.Contains("注册成功", app.Tap("button: 注册"));
        app.Do("answer 确定");
        var user = Assert.Single(app.Data.Users, u => u.Mobile == mobile);
        // State and Level were not sent by the app and come from the server's defaults for a new
        // account.
        Assert.Equal(("pw1234", "未实名", "普通会员"), (user.Password, user.State, user.Level));
        // The server may assign its own Id, so the stored userId is compared with the saved record
        // rather than with anything sent.
        Assert.Equal(user.Id.ToString(), app.Screen.Application.Properties["userId"].ToString());
        Assert.Contains("退出登录", app.Screen.WaitFor("退出登录"));
        app.Logout();
    }

    // Reset password: an empty form, differing passwords and a wrong code are refused, the code is sent, then the new password logs in.
    [Fact]
    public void ResetPassword()
    {
        var user = app.NewUser();
        app.Logout();
        app.Do("tab 5");
        app.Tap("登录 / 注册");
        app.Tap("忘记密码");
        Assert.Contains("请先填写手机号码。", app.Tap("button: 重置密码"));
        app.Do("answer 确定");
        app.Type("登录手机号", user.Mobile);
        Assert.Contains("短信验证码成功", app.Tap("点击发送"));
        app.Do("answer 确定");
        app.Type("输入收到的验证码", Store.LastSmsCode(user.Mobile));
        app.Type("登录密码", "newpass1");
        app.Type("确认密码", "newpass2");
        Assert.Contains("两次输入密码不一致", app.Tap("button: 重置密码"));
        app.Do("answer 确定");
        // user is the server's own record, so its Password reflects any reset without being
        // reloaded; mismatched passwords must leave it unchanged.
        Assert.Equal("123456", user.Password);
        app.Type("确认密码", "newpass1");
        // Five digits, so it cannot match the code that was sent.
        app.Type("输入收到的验证码", "12345");
        Assert.Contains("请填写正确的验证码。", app.Tap("button: 重置密码"));
        app.Do("answer 确定");
        Assert.Equal("123456", user.Password);
        app.Type("输入收到的验证码", Store.LastSmsCode(user.Mobile));
        Assert.Contains("密码重置成功", app.Tap("button: 重置密码"));
        // Answering the success alert returns the app to the login page.
        Assert.Contains("用户登录", app.Do("answer 确定"));
        Assert.Equal("newpass1", user.Password);
        app.LoginAs(user.Mobile, "newpass1");
    }

    // Profile: the 我的 tab shows the user, the statistics and both menus, whose items open their lists.
    [Fact]
    public void MyCentreShowsStatisticsAndMenus()
    {
        app.LoginAs(Normal, "123456");
        var user = app.Data.Users.Single(u => u.Mobile == Normal);
        app.Do("tab 5");
        var taken = app.Data.Schedules.Count(s => s.UserId == user.Id);
        // The 接单 figure counts the user's schedules and 发布 counts the tasks they host, the same
        // counts the server's statistics use.
        var page = app.Screen.WaitFor($"label: {taken}\n  label: 接单");
        Assert.Contains($"余额：{user.Balance}", page);
        Assert.Contains($"label: {app.Data.Tasks.Count(t => t.HostId == user.Id)}\n  label: 发布", page);
        // Every menu in the two categories must appear on the page.
        Assert.All(app.Data.Menus.Where(m => m.Category is "个人中心" or "订单面板"), m => Assert.Contains(m.Label, page));
        var order = app.Data.Menus.First(m => m.Category == "订单面板");
        // An order-panel item opens a list whose selected tab is labelled with the menu's Remark,
        // while a personal-centre item selects the tab named by its Label.
        Assert.Contains($"(selected)\n  label: {order.Remark}", app.Tap(order.Label));
        app.Do("back");
        var schedule = app.Data.Menus.First(m => m.Category == "个人中心");
        Assert.Contains($"(selected)\n  label: {schedule.Label}", app.Tap(schedule.Label));
        app.Home();
    }

    // Edit profile: a cancelled photo pick changes nothing; the picked avatar, name and sex are saved.
    [Fact]
    public void EditProfileAndAvatar()
    {
        var user = app.NewUser();
        app.LoginAs(user.Mobile, "123456");
        app.Do("tab 5");
        app.Screen.WaitFor("noavatar.png");
        app.Tap("noavatar.png");
        Assert.Contains("会员信息", app.Screen.WaitFor(user.Mobile));
        // A cancelled pick must leave the placeholder avatar in place.
        app.Photos(withPhoto: false);
        app.Tap("noavatar.png");
        Assert.Contains("noavatar.png", app.Screen.Render());
        app.Photos(withPhoto: true);
        Assert.Contains("/upload/avatars/", app.Tap("noavatar.png"));
        app.Type("请输入您的姓名", "赵六");
        // Option 1 of the sex picker is saved as 女.
        app.Do($"pick {app.Number("options: 0=男")} 1");
        Assert.Contains("信息提交成功", app.Tap("button: 保存"));
        app.Do("answer 确定");
        Assert.Equal(("赵六", "女"), (user.RealName, user.Sex));
        Assert.StartsWith("/upload/avatars/", user.Avatar);
        app.Logout();
    }

    // Real-name check: the status page, a submit without a name refused, ID card photos and submit; the state becomes 待审核.
    [Fact]
    public void RealNameVerification()
    {
        var user = app.NewUser();
        app.LoginAs(user.Mobile, "123456");
        app.Do("tab 5");
        app.Tap("toolbar: 设置");
        Assert.Contains("待提交信息", app.Tap("实名认证"));
        app.Tap("button: 实名认证");
        Assert.Contains("请先填写您的信息", app.Tap("button: 提交实名"));
        app.Do("answer 确定");
        app.Photos(withPhoto: true);
        app.Type("您的真实姓名", "李四");
        app.Type("您的身份证号", "530102199001011234");
        // One tap per ID-card side; once both are filled, no add placeholder remains.
        app.Tap("addnew.png");
        app.Tap("addnew.png");
        Assert.DoesNotContain("addnew.png", app.Screen.Render());
        Assert.Contains("实名信息提交成功", app.Tap("button: 提交实名"));
        app.Do("answer 确定");
        // Submitting sets the state to 待审核 and stores both photo paths under the users upload
        // folder.
        Assert.Equal(("待审核", "李四", "530102199001011234"), (user.State, user.RealName, user.IdCard));
        Assert.StartsWith("/upload/users/", user.IcFront);
        Assert.StartsWith("/upload/users/", user.IcBack);
        app.Do("tab 5");
        app.Tap("toolbar: 设置");
        Assert.Contains("资料审核中", app.Tap("实名认证"));
        app.Logout();
    }

    // Feedback and settings: an empty feedback is refused, a filled one is saved and listed; the settings page logs out.
    [Fact]
    public void FeedbackHistoryAndSettingsLogout()
    {
        app.LoginAs(Normal, "123456");
        app.Do("tab 5");
        app.Tap("toolbar: 设置");
        app.Tap("意见反馈");
        Assert.Contains("请先填写反馈内容", app.Tap("button: 提交反馈"));
        app.Do("answer 确定");
        var caption = "反馈" + Random.Shared.Next(1000, 9999);
        // Option 1 of the category picker is saved as 吐槽投诉.
        app.Do($"pick {app.Number("options: 0=建议意见")} 1");
        app.Type("20字以内", caption);
        app.Type("请输入反馈详细描述", "任务列表加载慢");
        Assert.Contains("反馈提交成功", app.Tap("button: 提交反馈"));
        AnswerAll();
        var feedback = Assert.Single(app.Data.Feedbacks, f => f.Caption == caption);
        Assert.Equal(("吐槽投诉", "任务列表加载慢"), (feedback.Category, feedback.Describe));
        app.Tap("意见反馈");
        Assert.Contains(caption, app.Tap("toolbar: 反馈列表"));
        app.Do("back");
        // Two steps back leave the feedback pages for the settings page, which holds the logout
        // button.
        app.Do("back");
        Assert.Contains("登录 / 注册", app.Tap("button: 退出登录"));
        Assert.False(app.Screen.Application.Properties.ContainsKey("userId"));
    }
}
