// The task jobs, HistoryPage and the push route to a task, driven through the app's pages on the console screen
// (complaint, rank and errand map are in TaskTests2 and AndroidTests).
// Each test works on tasks of its own (added to the server's data with a unique caption), so the seeded tasks stay as other tests expect.
using RalveRen.Server;
using Xunit;

namespace ralveRen.Tests;

[Collection("App")]
public class TaskTests(AppFixture app)
{
    const string Merchant = "13700000002", Normal = "13900000003", Pwd = "123456";

    User UserOf(string mobile) => app.Data.Users.Single(u => u.Mobile == mobile);

    static string Unique(string prefix) => prefix + Random.Shared.Next(1000, 9999);

    // A task of the merchant, as the server keeps it once published, paid and audited.
    SuperTask Task(string status = "展示中", string level = "普通会员", int count = 2)
    {
        var t = new SuperTask
        {
            Id = Guid.NewGuid(), Code = Random.Shared.NextInt64(1_000_000_000_000, 9_999_999_999_999).ToString(), HostId = UserOf(Merchant).Id,
            HostType = "商户", Caption = Unique("测试任务"), Category = "关注点赞", Limit = "非实时任务", Commission = 3, Principal = 1,
            TotalFee = 4 * count, Level = level, Thumb = "/upload/tasks/follow.jpg", Count = count, Residue = count, Mobile = Merchant,
            Describe = "按要求截图", Status = status, Paymode = "微信支付", PublishTime = DateTime.Now,
            PayTime = status == "未支付" ? null : DateTime.Now, OverTime = DateTime.Now.AddDays(3),
        };
        app.Locked(d => d.Tasks.Add(t));
        return t;
    }

    Schedule Taken(SuperTask t, User u, string status)
    {
        var s = new Schedule
        {
            Id = Guid.NewGuid(), UserId = u.Id, Avatar = u.Avatar, UserName = u.RealName ?? u.Mobile, TaskId = t.Id, Caption = t.Caption,
            Thumb = t.Thumb, Earning = t.Commission + t.Principal, Status = status, TakeTime = DateTime.Now,
            SubmitTime = status == "待审核" ? DateTime.Now : null,
        };
        app.Locked(d => { d.Schedules.Add(s); t.Residue--; });
        return s;
    }

    /// <summary>Waits for the alert holding the text, answers it with 确定 and returns the screen before the answer.</summary>
    string Alert(string text)
    {
        var screen = app.Screen.WaitFor(text);
        Assert.Contains(text, screen);
        app.Do("answer 确定");
        return screen;
    }

    // Home again through another tab, so that HomePage reloads its tasks on appearing.
    void Reload()
    {
        app.Do("tab 2");
        app.Do("tab 1");
    }

    void Answered()
    {
        for (int i = 0; i < 5 && app.Screen.Render().Contains("(answer "); i++) app.Do("answer 确定");
    }

    // 发布 → a status of the 任务管理 menu → the task: TaskDetailsPage.
    void OpenOwn(SuperTask t, string status)
    {
        app.LoginAs(Merchant, Pwd);
        app.Do("tab 3");
        app.Tap($"label: {status}");
        app.Screen.WaitFor(t.Caption);
        app.Tap(t.Caption);
        app.Screen.WaitFor("任务总价");
    }

    // 我的 → a status of 我的服务 → the taken task: SchedulePage.
    void OpenTaken(SuperTask t, string status)
    {
        app.Do("tab 5");
        app.Screen.WaitFor("我的服务");
        app.Tap($"label: {status}");
        app.Screen.WaitFor(t.Caption);
        app.Tap(t.Caption);
        app.Screen.WaitFor("任务佣金");
    }

    // Search: the search box finds an online task by keyword (TaskSearchHandler's own client) and opens it; the task carries
    // a step with a sample photo, as step tasks do.
    [Fact]
    public void SearchFindsTaskAndOpensIt()
    {
        var t = Task();
        var stepId = Guid.NewGuid();
        app.Locked(d => t.Steps.Add(new Step { Id = stepId, SearNo = 1, Name = "截图", Describe = "截图首页",
            Albums = { new Photo { Id = Guid.NewGuid(), HostId = stepId, Link = "/upload/tasks/follow.jpg" } } }));
        app.LoginAs(Normal, Pwd);
        var screen = app.Type("请输入关键词", t.Caption[^4..]);
        Assert.Contains("result:", screen);
        try
        {
            app.Tap(t.Caption);
            Assert.Contains("任务详情", app.Screen.WaitFor(t.Describe));
            app.Home();
            Assert.DoesNotContain("result:", app.Type("请输入关键词", "没有这样的任务"));
        }
        finally
        {
            app.Home();
            app.Type("请输入关键词", "");
        }
    }

    // Push hook: AppShell's "Task" message goes to the route tasks/scheduel?id= and SchedulePage loads that task.
    [Fact]
    public void TaskMessageOpensTaskByRoute()
    {
        var t = Task();
        app.Home();
        Xamarin.Forms.Device.BeginInvokeOnMainThread(() => Xamarin.Forms.MessagingCenter.Send<object, string>(new object(), "Task", t.Id.ToString()));
        var screen = app.Screen.WaitFor(t.Describe);
        Assert.Contains("任务详情", screen);
        Assert.Contains(t.Caption, screen);
        app.Home();
    }

    // Publish an ordinary task (ReleasePage): a count of 0 is refused by the server; a filled form with a cover and a photo is
    // saved as 未支付 and opens the payment page for its total.
    [Fact]
    public void PublishOrdinaryTask()
    {
        app.Photos();
        app.LoginAs(Merchant, Pwd);
        app.Do("tab 3");
        app.Tap("+发布任务");
        app.Screen.WaitFor("关注点赞");
        app.Tap("关注点赞");
        app.Screen.WaitFor("任务单数");
        var caption = Unique("普通任务");
        app.Type("请填写任务名称", caption);
        app.Do($"tap {app.Number("toolbar: 下一步")}");
        Alert("任务信息提交失败！");
        Assert.DoesNotContain(app.Data.Tasks, t => t.Caption == caption);

        app.Tap("image: logo.jpg");
        app.Type("请填写大于零的整数", "2");
        app.Type("任务成本花费", "1");
        app.Type("0.8元/每单起", "3");
        app.Do($"pick {app.Number("date:")} {DateTime.Now.AddDays(5):yyyy-MM-dd}");
        app.Tap("addnew.png");
        app.Do($"tap {app.Number("toolbar: 下一步")}");
        var screen = app.Screen.WaitFor("立即支付");
        Assert.Contains("金额：￥8.00", screen);
        var task = app.Data.Tasks.Single(t => t.Caption == caption);
        Assert.Equal(("未支付", 8m, 2, "关注点赞"), (task.Status, task.TotalFee, task.Residue, task.Category));
        Assert.StartsWith("/upload/tasks/", task.Thumb);
        Assert.True(task.OverTime > DateTime.Now.AddDays(4));
        Assert.Single(app.Data.Albums, a => a.HostId == task.Id);
        app.Home();
    }

    // Publish an errand (RunerPage): a saved address for the pickup, a new one found with Search for the delivery; saving
    // without a caption is refused by the page's own check.
    [Fact]
    public void PublishErrandWithSavedAndNewAddress()
    {
        app.LoginAs(Merchant, Pwd);
        app.Do("tab 3");
        app.Tap("+发布任务");
        app.Screen.WaitFor("跑腿代办");
        app.Tap("跑腿代办");
        app.Screen.WaitFor("选择取件地址");
        app.Tap("选择取件地址");
        app.Screen.WaitFor("凤凰路快递驿站");
        app.Tap("凤凰路快递驿站");
        app.Screen.WaitFor("选择收件地址");
        app.Tap("选择收件地址");
        app.Screen.WaitFor("我的地址");
        app.Type("联系人电话", "13911112222");
        app.Type("联系人姓名", "张三");
        app.Tap("点击搜索地址");
        app.Type("搜索附近地点", "广场");
        app.Screen.WaitFor("开化广场");
        app.Tap("label: 开化广场");
        app.Screen.WaitFor("张三");
        var screen = app.Tap("button: 确定");
        screen = app.Screen.WaitFor("张三 13911112222");
        Assert.Contains("13700000002 凤凰路15号", screen);

        app.Type("任务单数", "1");
        app.Type("任务佣金", "5");
        app.Do($"tap {app.Number("toolbar: 下一步")}");
        Alert("请完善任务信息");
        var caption = Unique("跑腿");
        app.Type("请填写任务名称", caption);
        app.Do($"tap {app.Number("toolbar: 下一步")}");
        Assert.Contains("金额：￥5.00", app.Screen.WaitFor("立即支付"));
        var task = app.Data.Tasks.Single(t => t.Caption == caption);
        Assert.Equal(("凤凰路快递驿站", "开化广场", "张三"), (task.Pickuper.Name, task.Recipienter.Name, task.Recipienter.Contact));
        Assert.NotNull(task.Recipienter.Latitude);

        // WeChat pay answers unpaid; once the user has left the payment page it no longer asks the server,
        // so a payment noted later brings up nothing.
        app.Tap("立即支付");
        app.Home();
        app.Locked(d => task.PayTime = DateTime.Now);
        Thread.Sleep(2500);
        Assert.DoesNotContain("支付成功！", app.Screen.Render());
        app.Home();
    }

    // Publish a step-by-step task (FlowPage then StepsPage): a step needs a name and a description; two steps are saved with the task.
    [Fact]
    public void PublishStepTask()
    {
        app.Photos();
        app.LoginAs(Merchant, Pwd);
        app.Do("tab 3");
        app.Tap("+发布任务");
        app.Screen.WaitFor("步骤任务");
        app.Tap("步骤任务");
        app.Screen.WaitFor("描述文字");
        var caption = Unique("步骤");
        app.Type("描述文字", caption);
        app.Do($"type {app.Number("时常（分钟）") + 1} 3");
        app.Do($"type {app.Number("价值（币）") + 1} 2");
        app.Do($"pick {app.Number("date:")} {DateTime.Now.AddDays(5):yyyy-MM-dd}");
        app.Do($"tap {app.Number("toolbar: 下一步")}");
        app.Screen.WaitFor("添加步骤");
        app.Tap("添加步骤");
        Alert("请填写步骤名和描述！");
        app.Type("步骤名称", "第一步");
        app.Type("步骤描述", "打开小程序");
        app.Tap("addnew.png");
        app.Tap("添加步骤");
        app.Type("步骤名称", "第二步");
        app.Type("步骤描述", "截图上传");
        app.Tap("添加步骤");
        app.Do($"tap {app.Number("toolbar: 下一步")}");
        Assert.Contains("金额：￥6.00", app.Screen.WaitFor("立即支付"));
        var task = app.Data.Tasks.Single(t => t.Caption == caption);
        Assert.Equal(new[] { "第一步", "第二步" }, task.Steps.Select(s => s.Name));
        Assert.Single(task.Steps[0].Albums);
        app.Home();
    }

    // Take a task: a task of another level, or with no place left, is refused by the page's checks; a task of the user's
    // level is taken and shows among the user's 待提交 tasks.
    [Fact]
    public void TakeTaskChecksLevelThenTakes()
    {
        var vip = Task(level: "VIP会员");
        var t = Task();
        app.LoginAs(Normal, Pwd);
        Reload();
        app.Screen.WaitFor(vip.Caption);
        app.Tap(vip.Caption);
        app.Screen.WaitFor("接手任务");
        app.Tap("接手任务");
        Alert("你暂时不符合接任务的条件或任务不可接！");
        Assert.DoesNotContain(app.Data.Schedules, s => s.TaskId == vip.Id);

        // A task with no place left is no longer on 首页; 往期任务 still opens it, and the page refuses it too.
        var full = Task();
        app.Locked(d => full.Residue = 0);
        app.Home();
        app.Tap("往期任务");
        app.Screen.WaitFor(full.Caption);
        app.Tap(full.Caption);
        app.Screen.WaitFor("接手任务");
        app.Tap("接手任务");
        Alert("你暂时不符合接任务的条件或任务不可接！");
        Assert.DoesNotContain(app.Data.Schedules, s => s.TaskId == full.Id);

        app.Home();
        Reload();
        app.Screen.WaitFor(t.Caption);
        app.Tap(t.Caption);
        app.Screen.WaitFor("接手任务");
        app.Tap("接手任务");
        Alert("任务已接手至任务中心");
        var screen = app.Screen.WaitFor(t.Caption);
        Assert.Contains("我的任务", screen);
        var s = app.Data.Schedules.Single(x => x.TaskId == t.Id);
        Assert.Equal(("待提交", UserOf(Normal).Id, 1), (s.Status, s.UserId, t.Residue));
        app.Tap("label: 已完成");
        Assert.DoesNotContain(t.Caption, app.Screen.Render());
        app.Home();
    }

    // Submit proof: proof with two photos is submitted and waits for the publisher's audit.
    [Fact]
    public void SubmitProofWithPhotos()
    {
        app.Photos();
        var t = Task();
        app.LoginAs(Normal, Pwd);
        var s = Taken(t, UserOf(Normal), "待提交");
        OpenTaken(t, "待提交");
        app.Tap("提交任务");
        app.Screen.WaitFor("图片凭证");
        app.Tap("addnew.png");
        app.Screen.WaitFor("/upload/schedules/");
        app.Tap("addnew.png");
        app.Do($"tap {app.Number("toolbar: 提交")}");
        Alert("凭证提交成功");
        Assert.Equal("待审核", s.Status);
        Assert.Equal(2, app.Data.Albums.Count(a => a.HostId == s.Id));
        app.Home();
    }

    // Audit proof: the publisher passes one taker's proof (the taker is paid) and refuses another's.
    [Fact]
    public void PublisherPassesAndRefusesProof()
    {
        var t = Task();
        var (a, b) = (app.NewUser("接单人"), app.NewUser("接单人"));
        var (sa, sb) = (Taken(t, a, "待审核"), Taken(t, b, "待审核"));
        Assert.Equal(0m, a.Balance);
        OpenOwn(t, "展示中");
        app.Tap("审核信息");
        app.Screen.WaitFor(b.RealName);
        app.Do($"tap {app.Number(a.RealName) + 1}");
        Alert("审核成功！");
        Assert.Equal(("已完成", 4m), (sa.Status, a.Balance));
        app.Screen.WaitFor(b.RealName);
        app.Do($"tap {app.Number(b.RealName) + 2}");
        Alert("拒绝成功！");
        Assert.Equal(("未通过", 0m), (sb.Status, b.Balance));
        app.Tap("label: 已完成");
        Assert.Contains(a.RealName, app.Screen.WaitFor(a.RealName));
        app.Home();
    }

    // Pay: a user with no money cannot pay by balance; Alipay (the billing stand-in) answers unpaid and the task stays
    // 未支付; once a completed task has paid the user, the balance pays the task and it goes to review.
    [Fact]
    public void PayTaskByAlipayThenByEarnedBalance()
    {
        var u = app.NewUser("接单人");
        var own = Task(status: "未支付");
        app.Locked(d => { own.HostId = u.Id; own.Mobile = u.Mobile; own.Commission = 1; own.Principal = 0; own.TotalFee = 2; });
        var job = Task();
        var s = Taken(job, u, "待审核");
        var total = Math.Round(own.TotalFee * 1.06m, 2);

        void OpenPayment()
        {
            app.LoginAs(u.Mobile, Pwd);
            app.Do("tab 3");
            app.Tap("label: 未支付");
            app.Screen.WaitFor(own.Caption);
            app.Tap(own.Caption);
            app.Screen.WaitFor("支付任务金");
            app.Tap("支付任务金");
            app.Screen.WaitFor("立即支付");
        }
        // The radios in order: 微信支付, 支付宝支付, 余额支付.
        void Pay(int way)
        {
            app.Do($"tap {app.Number("radio:", way)}");
            app.Tap("立即支付");
        }

        OpenPayment();
        Pay(3);
        Alert("余额不足，支付失败！");
        Pay(2);
        Alert("支付失败！");
        Assert.Equal("未支付", own.Status);

        OpenOwn(job, "展示中");
        app.Tap("审核信息");
        app.Screen.WaitFor(u.RealName);
        app.Tap("swipe: 通过");
        Alert("审核成功！");
        Assert.Equal(4m, u.Balance);

        OpenPayment();
        Pay(3);
        Alert("余额支付成功！");
        Answered();
        Assert.Equal(("待审核", 4m - total), (own.Status, u.Balance));
        app.Home();
    }

    // Give up: the confirmation's 坚持完成 keeps the task; 确认放弃 drops it and gives its place back.
    [Fact]
    public void GiveUpTakenTask()
    {
        var t = Task();
        app.LoginAs(Normal, Pwd);
        var s = Taken(t, UserOf(Normal), "待提交");
        OpenTaken(t, "待提交");
        app.Do($"tap {app.Number("toolbar: 放弃")}");
        app.Screen.WaitFor("您确定要放弃该任务吗？");
        app.Do("answer 坚持完成");
        Assert.Contains(s, app.Data.Schedules);
        app.Do($"tap {app.Number("toolbar: 放弃")}");
        app.Screen.WaitFor("您确定要放弃该任务吗？");
        app.Do("answer 确认放弃");
        Alert("任务已取消！");
        Assert.DoesNotContain(s, app.Data.Schedules);
        Assert.Equal(2, t.Residue);
        app.Home();
    }

    // Manage a task: an online task is paused, played again, paused and rolled back for a refund.
    [Fact]
    public void PausePlayAndRollBackOwnTask()
    {
        var t = Task();
        OpenOwn(t, "展示中");
        app.Tap("暂停接单");
        Alert("暂停任务成功！");
        Assert.Equal("已暂停", t.Status);
        app.Tap("label: 已暂停");
        app.Screen.WaitFor(t.Caption);
        app.Tap(t.Caption);
        app.Screen.WaitFor("恢复接单");
        app.Tap("恢复接单");
        Alert("恢复接单操作成功！");
        Assert.Equal("展示中", t.Status);
        app.Tap("label: 展示中");
        app.Screen.WaitFor(t.Caption);
        app.Tap(t.Caption);
        app.Screen.WaitFor("暂停接单");
        app.Tap("暂停接单");
        Alert("暂停任务成功！");
        app.Tap("label: 已暂停");
        app.Screen.WaitFor(t.Caption);
        app.Tap(t.Caption);
        app.Screen.WaitFor("撤回任务");
        app.Tap("撤回任务");
        Alert("申请退款操作已提交！");
        Assert.Equal("待退款", t.Status);
        app.Home();
    }

    // Manage a task: an unpaid task is edited and saved, gets a new trade code to pay again, and is deleted.
    [Fact]
    public void EditPayAgainAndDeleteUnpaidTask()
    {
        var t = Task(status: "未支付");
        var code = t.Code;
        OpenOwn(t, "未支付");
        var caption = Unique("改名");
        app.Type("请填写任务名称", caption);
        app.Do($"tap {app.Number("toolbar: 保存")}");
        Alert("任务信息修改成功");
        Assert.Equal((caption, "未支付"), (t.Caption, t.Status));
        app.Screen.WaitFor(caption);
        app.Tap(caption);
        app.Screen.WaitFor("支付任务金");
        app.Tap("支付任务金");
        var screen = app.Screen.WaitFor("立即支付");
        Assert.NotEqual(code, t.Code);
        Assert.Contains("编号：" + t.Code, screen);
        app.Do("back");
        app.Screen.WaitFor("支付任务金");
        app.Do($"tap {app.Number("toolbar: 删除")}");
        Alert("删除成功！");
        Assert.DoesNotContain(t, app.Data.Tasks);
        app.Home();
    }

    // Manage a task: a step of an own task is edited on SinglePage and saved with PUT Steps.
    [Fact]
    public void EditStepOfOwnTask()
    {
        var t = Task();
        var step = new Step { Id = Guid.NewGuid(), SearNo = 1, Name = "第一步", Describe = "扫码" };
        app.Locked(d => t.Steps.Add(step));
        OpenOwn(t, "展示中");
        app.Tap("label: 扫码");
        app.Screen.WaitFor("步骤信息");
        app.Type("步骤描述", "扫码并关注");
        app.Tap("button: 确定");
        Alert("任务步骤保存成功！");
        Assert.Equal("扫码并关注", t.Steps.Single().Describe);
        Assert.Empty(t.Steps.Single().Albums);
        app.Home();
    }

    // HistoryPage (首页 → 往期任务, the "history" route): the finished tasks are listed.
    [Fact]
    public void HistoryListsFinishedTasks()
    {
        app.Home();
        app.Tap("往期任务");
        var past = app.Data.Tasks.Where(t => t.Status == "已完成").ToList();
        var screen = app.Screen.WaitFor(past[0].Caption);
        Assert.Contains("往期任务", screen);
        Assert.All(past, t => Assert.Contains(t.Caption, screen));
        app.Home();
    }
}
