using RalveRen.Server;
using Xunit;
using Record = RalveRen.Server.Record;

namespace ralveRen.Tests;

// The admin jobs, reached from 我的 -> 管理中心 (DefaultPage) as the seed administrator.
// Data another job makes (a published task, a taken schedule, a complaint, a withdrawal, a real-name request)
// is put straight into the server's store in the arrange step.
[Collection("App")]
public class AdminTests(AppFixture app)
{
    static string Tag() => Guid.NewGuid().ToString("N")[..6];

    Guid Normal => app.Data.Users.Single(u => u.Mobile == "13900000003").Id;

    SuperTask NewTask(string status, int residue = 2) => app.Locked(d =>
    {
        var t = new SuperTask
        {
            Id = Guid.NewGuid(), Code = Tag(), HostId = d.Users.Single(u => u.Mobile == "13700000002").Id, Caption = "审核任务" + Tag(),
            Category = "问卷调查", Commission = 2, Principal = 1, TotalFee = 6, Count = 2, Residue = residue, Level = "普通会员",
            Status = status, Paymode = "余额支付", PublishTime = DateTime.Now, PayTime = DateTime.Now, OverTime = DateTime.Now.AddDays(5),
        };
        d.Tasks.Add(t);
        return t;
    });

    Schedule NewSchedule(string status, Complaint complaint = null) => app.Locked(d =>
    {
        var task = d.Tasks.First(t => t.Status == "展示中");
        var s = new Schedule
        {
            Id = Guid.NewGuid(), UserId = Normal, UserName = "王小二", TaskId = task.Id, Caption = task.Caption + Tag(),
            Earning = 3, Status = status, TakeTime = DateTime.Now, SubmitTime = DateTime.Now, Complaint = complaint,
        };
        d.Schedules.Add(s);
        return s;
    });

    void Open(string entry)
    {
        app.LoginAs("13800000000", "admin123");
        app.Do("tab 5");
        app.Screen.WaitFor("管理中心");
        app.Tap("管理中心");
        app.Tap(entry);
    }

    string Alert(string text)
    {
        var screen = app.Screen.WaitFor(text);
        Assert.Contains(text, screen);
        app.Do("answer 确定");
        return screen;
    }

    // Task review: 商家任务 lists tasks by status; a pending one opens TaskAuditPage, passed -> 展示中, refused -> 未通过.
    // Refusing again (the task is no longer 待审核) is turned down by the server and the page says so.
    [Fact]
    public void TaskReviewPassesAndRefusesPendingTasks()
    {
        var (a, b) = (NewTask("待审核"), NewTask("待审核"));
        Open("商家任务");
        Assert.Contains(b.Caption, app.Screen.WaitFor(a.Caption));
        app.Tap(a.Caption);
        Assert.Contains("任务审核", app.Screen.WaitFor(a.Code));
        app.Tap("button: 审核通过");
        Alert("任务审核成功！");
        Assert.Equal("展示中", a.Status);
        Assert.DoesNotContain(a.Caption, app.Screen.WaitFor(b.Caption));

        app.Tap(b.Caption);
        app.Screen.WaitFor(b.Code);
        app.Tap("button: 拒绝");
        Alert("拒绝操作完成！");
        Assert.Equal("未通过", b.Status);
        app.Tap("button: 拒绝");
        Alert("拒绝操作失败！请确认任务状态为待审核");
        Assert.Equal("未通过", b.Status);
    }

    // Takers' schedules: 会员任务 lists every schedule by status; a row opens the schedule page of its task.
    [Fact]
    public void UserTaskPageListsSchedulesByStatusAndOpensOne()
    {
        var (a, b) = (NewSchedule("待审核"), NewSchedule("待提交"));
        Open("会员任务");
        var page = app.Screen.WaitFor(a.Caption);
        Assert.DoesNotContain(b.Caption, page);
        app.Tap("label: 待提交");
        Assert.DoesNotContain(a.Caption, app.Screen.WaitFor(b.Caption));
        app.Tap(b.Caption);
        var task = app.Data.Tasks.Single(t => t.Id == b.TaskId);
        Assert.Contains("任务详情", app.Screen.WaitFor(task.Caption));
    }

    // Members: the list holds every user; a search asks the server and shows only the matches.
    [Fact]
    public void MembersSearchShowsOnlyMatches()
    {
        Open("会员管理");
        Assert.Contains("kefu", app.Screen.WaitFor("merchant"));
        var found = app.Type("输入会员信息查找", "13700000002");
        Assert.Contains("merchant", found);
        Assert.DoesNotContain("kefu", found);
        Assert.Contains("未查询到用户信息！", app.Type("输入会员信息查找", "no-such-member"));
    }

    // Real-name audit: 会员管理 -> audit list (待审核) -> MemberPage, passed -> 已实名, refused -> 未通过.
    // A verified member's pass button is disabled: tapping it changes nothing.
    [Fact]
    public void RealNameRequestsArePassedAndRefused()
    {
        var (a, b) = app.Locked(d =>
        {
            User Make() => new User { Id = Guid.NewGuid(), Mobile = "136" + Random.Shared.Next(10000000, 99999999), Password = "123456",
                RealName = "实名" + Tag(), IdCard = "530000199001011234", Role = "Normal", State = "待审核", Level = "普通会员", RegTime = DateTime.Now };
            var (x, y) = (Make(), Make());
            x.UserName = x.Mobile; y.UserName = y.Mobile;
            d.Users.AddRange(new[] { x, y });
            return (x, y);
        });
        Open("会员管理");
        app.Screen.WaitFor("merchant");
        app.Tap("ic_action_audit.png");
        app.Screen.WaitFor(a.Mobile);
        app.Tap(a.Mobile);
        app.Screen.WaitFor(a.RealName);
        app.Tap("toolbar: Setting");
        Alert("实名审核成功！");
        Assert.Equal(("已实名", true), (a.State, a.Validation));

        Assert.DoesNotContain(a.Mobile, app.Screen.WaitFor(b.Mobile));
        app.Tap(b.Mobile);
        app.Screen.WaitFor(b.RealName);
        app.Tap("toolbar: Setting", 2);
        Alert("拒绝操作完成！");
        Assert.Equal("未通过", b.State);

        app.Do("back");
        app.Tap("label: 已实名");
        app.Screen.WaitFor(a.Mobile);
        app.Tap(a.Mobile);
        app.Screen.WaitFor("当前状态 - 已实名");
        Assert.DoesNotContain("(answer ", app.Tap("toolbar: Setting"));
        Assert.Equal("已实名", a.State);
    }

    // Refunds: 资金任务 -> 退款管理 lists tasks in 待退款; accepting pays the rest back to the publisher, refusing pauses the task.
    [Fact]
    public void RefundsAreAcceptedAndRefused()
    {
        var (a, b) = (NewTask("待退款"), NewTask("待退款", 1));
        var host = app.Data.User(a.HostId);
        var before = host.Balance;
        Open("资金任务");
        app.Tap("退款管理");
        Assert.Contains(b.Caption, app.Screen.WaitFor(a.Caption));
        app.Tap(a.Caption);
        app.Screen.WaitFor("退款金额：￥4");
        app.Tap("toolbar: 同意退款");
        Alert("退款操作成功！");
        Assert.Equal(("其他", 0), (a.Status, a.Residue));
        Assert.Equal(before + 6, host.Balance);

        Assert.DoesNotContain(a.Caption, app.Screen.WaitFor(b.Caption));
        app.Tap(b.Caption);
        app.Screen.WaitFor("退款金额：￥2");
        app.Tap("toolbar: 拒绝退款");
        Alert("拒绝退款操作成功！");
        Assert.Equal("已暂停", b.Status);
        Assert.Equal(before + 6, host.Balance);
    }

    // A refund accepted after the task left 待退款 is turned down by the server; the page tells the admin and goes back.
    [Fact]
    public void RefundOfTaskNoLongerWaitingShowsFailure()
    {
        var t = NewTask("待退款");
        Open("资金任务");
        app.Tap("退款管理");
        app.Screen.WaitFor(t.Caption);
        app.Tap(t.Caption);
        app.Screen.WaitFor("退款金额");
        app.Locked(d => t.Status = "已暂停");
        app.Tap("toolbar: 同意退款");
        Alert("任务操作失败！");
        Assert.Contains("任务列表", app.Screen.WaitFor("任务列表"));
        Assert.Equal(2, t.Residue);
    }

    ApplyFor NewWithdrawal(User u, decimal gross) => app.Locked(d =>
    {
        var a = new ApplyFor
        {
            Id = Guid.NewGuid(), Code = Tag(), UserId = u.Id, RealName = u.RealName, BankName = "农业银行",
            CardNo = "62284800" + Random.Shared.Next(10000000, 99999999), Amount = gross * 0.99m, Cost = gross * 0.01m,
            Status = "待审核", ApplyTime = DateTime.Now,
        };
        d.ApplyFors.Add(a);
        u.Balance -= gross;
        d.Records.Add(new Record { Id = Guid.NewGuid(), UserId = u.Id, Mode = "提现申请", Amount = -gross, SourceId = a.Id, Time = DateTime.Now });
        return a;
    });

    User NewMember(decimal balance)
    {
        var u = app.NewUser("提现", balance);
        app.Locked(d => d.Records.Add(new Record { Id = Guid.NewGuid(), UserId = u.Id, Mode = "充值", Amount = balance, Time = DateTime.Now }));
        return u;
    }

    // Withdrawals: 资金任务 -> 提现审核 lists this month's requests; verify checks the applicant's balance, pass pays out, refuse returns the money.
    [Fact]
    public void WithdrawalsAreVerifiedPassedAndRefused()
    {
        var u = NewMember(100);
        var (a, b) = (NewWithdrawal(u, 10), NewWithdrawal(u, 20));
        Open("资金任务");
        app.Tap("提现审核");
        Assert.Contains(b.CardNo, app.Screen.WaitFor(a.CardNo));
        app.Tap(a.CardNo);
        app.Screen.WaitFor(u.RealName);
        app.Tap("button: 验证金额");
        Alert("验证金额正确！");
        app.Tap("toolbar: 通过");
        Alert("提现审核成功！");
        Assert.Equal("已打款", a.Status);
        Assert.Equal(70, u.Balance);

        app.Screen.WaitFor("已打款");
        app.Tap(b.CardNo);
        app.Screen.WaitFor(u.RealName);
        app.Tap("toolbar: 拒绝");
        Alert("拒绝操作完成！");
        Assert.Equal("已拒绝", b.Status);
        Assert.Equal(90, u.Balance);
    }

    // Verify compares the applicant's (not the admin's) balance with their money records: a balance that disagrees is flagged.
    [Fact]
    public void WithdrawalVerifyFlagsApplicantBalanceThatDisagreesWithRecords()
    {
        var u = NewMember(50);
        var a = NewWithdrawal(u, 10);
        app.Locked(d => u.Balance = 500);
        Open("资金任务");
        app.Tap("提现审核");
        app.Screen.WaitFor(a.CardNo);
        app.Tap(a.CardNo);
        app.Screen.WaitFor(u.RealName);
        app.Tap("button: 验证金额");
        Alert("验证金额不正确！异常提现数据。");
        Assert.Equal("待审核", a.Status);
    }

    // Arbitration: 仲裁管理 lists complaints by status; passing with an opinion finishes the schedule and pays the taker,
    // refusing keeps the opinion and gives the schedule its status back.
    [Fact]
    public void ArbitrationPassesAndRefusesWithOpinion()
    {
        Complaint C(string text) => new Complaint { Id = Guid.NewGuid(), Describe = text, Status = "待处理", ApplyTime = DateTime.Now };
        var (a, b) = (NewSchedule("仲裁中", C("已按要求完成" + Tag())), NewSchedule("仲裁中", C("截图已上传" + Tag())));
        app.Locked(d => { a.PrevStatus = b.PrevStatus = "未通过"; return 0; });
        var taker = app.Data.User(Normal);
        var before = taker.Balance;
        Open("仲裁管理");
        Assert.Contains(b.Caption, app.Screen.WaitFor(a.Caption));
        app.Tap(a.Caption);
        app.Screen.WaitFor(a.Complaint.Describe);
        app.Type("您的审核意见", "材料属实");
        app.Tap("button: 审核通过");
        Alert("仲裁申请审核成功！");
        Assert.Equal(("已完成", "材料属实", "已完成"), (a.Complaint.Status, a.Complaint.Opinion, a.Status));
        Assert.Equal(before + 3, taker.Balance);

        app.Tap(b.Caption);
        app.Screen.WaitFor(b.Complaint.Describe);
        app.Type("您的审核意见", "截图不符");
        app.Tap("button: 拒绝");
        Alert("拒绝操作完成！");
        Assert.Equal(("已拒绝", "截图不符", "未通过"), (b.Complaint.Status, b.Complaint.Opinion, b.Status));
        Assert.Equal(before + 3, taker.Balance);
    }
}
