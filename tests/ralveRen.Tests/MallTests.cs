// The mall, order, wallet and chat jobs, driven through the app's pages on the console screen.
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using RalveRen.Server;
using Xunit;

namespace ralveRen.Tests;

[Collection("App")]
public class MallTests(AppFixture app)
{
    static readonly Guid Kefu = Guid.Parse("03ca0e2f-38b8-4afd-83ec-f853aa95acba");
    static readonly Guid SanqiStore = Guid.Parse("0c000000-0000-4000-8000-000000000001");

    void AddAddress(User u) => app.Locked(d => d.Addresses.Add(new Address
    {
        Id = Guid.NewGuid(), UserId = u.Id, Contact = u.RealName, Mobile = u.Mobile, County = "文山市", Detailed = "开化中路1号", IsDefault = true,
    }));

    void Login(User u) => app.LoginAs(u.Mobile, "123456");

    void Answer(string button = "确定") => app.Do("answer " + button);

    // 首页 → the menu whose href is mall → a product.
    string OpenProduct(string caption)
    {
        app.Home();
        app.Tap("进入商城");
        app.Screen.WaitFor(caption);
        app.Tap(caption);
        return app.Screen.WaitFor("立即购买");
    }

    // Mall (each product with its first image), product page and its comment (empty first), its store page;
    // the store's call record, comment (too short first) and map navigation.
    [Fact]
    public void MallProductAndStore()
    {
        var u = app.NewUser("顾客");
        Login(u);
        app.Tap("进入商城");
        Assert.Contains("image: https://shop.example/upload/products/sanqi1.jpg\n", app.Screen.WaitFor("文山三七粉 250g"));
        var product = OpenProduct("文山三七粉 250g");
        Assert.Contains("文山三七特产店", product);
        Assert.Contains("三七粉很细，包装也好。", product);
        Assert.Contains("请输入评论内容！", app.Tap("button: 发表"));
        Answer();
        app.Type("说说您的看法", "粉质细腻");
        Assert.Contains("评论成功！", app.Tap("button: 发表"));
        Answer();
        // A second comment from the same draft leaves the first as it was posted.
        var detail = (ralveRen.ViewModels.ProductDetailViewModel)((Xamarin.Forms.Shell)app.Screen.Application.MainPage).CurrentPage.BindingContext;
        app.Type("说说您的看法", "颗粒均匀");
        Assert.Contains("评论成功！", app.Tap("button: 发表"));
        Answer();
        Assert.Equal(new[] { "颗粒均匀", "粉质细腻" }, detail.Comments.Take(2).Select(c => c.Content));
        var store = app.Tap("文山三七特产店");
        Assert.Contains("文山本地三七种植户直营。", store);
        Assert.Contains("image: https://shop.example/upload/products/flower1.jpg\n  label: 三七花茶 100g", store);

        app.Tap("lightphone.png");
        Assert.Contains(app.Locked(d => d.Records.ToList()), r => r.UserId == u.Id && r.Mode == "通话记录" && r.SourceId == SanqiStore);

        app.Tap("说看法");
        app.Type("请输入评论内容", "好");
        Assert.Contains("请输入评论内容！", app.Tap("发表评论"));
        Answer();
        app.Type("请输入评论内容", "店家很热情");
        Assert.Contains("评论成功！", app.Tap("发表评论"));
        Answer();
        Assert.Contains(app.Locked(d => d.Comments.ToList()), c => c.HostId == SanqiStore && c.Content == "店家很热情" && c.UserName == u.RealName);

        var (output, text) = (Console.Out, new StringWriter());
        Console.SetOut(TextWriter.Synchronized(text));
        try { app.Tap("ic_action_location.png"); }
        finally { Console.SetOut(output); }
        Assert.Contains("[ExternalMaps] navigate to 文山三七特产店 at 23.3792,104.24", text.ToString());

        // A product without a market price: 立即购买 opens nothing and throws nothing; one whose details are
        // missing tells the user it could not be loaded.
        var chili = app.Locked(d => d.Products.Single(p => p.Caption == "丘北干辣椒 500g"));
        var (price, details) = (chili.MarketPrice, chili.Details);
        try
        {
            app.Locked(d => chili.MarketPrice = null);
            OpenProduct("丘北干辣椒 500g");
            var screen = app.Tap("立即购买");
            Assert.DoesNotContain("! error", screen);
            Assert.Contains("立即购买", screen);
            app.Locked(d => chili.Details = null);
            app.Home();
            app.Tap("进入商城");
            app.Screen.WaitFor("丘北干辣椒 500g");
            Assert.Contains("商品信息获取失败！", app.Tap("丘北干辣椒 500g"));
            Answer();
            // The picture rotation's first turn (after five seconds) finds no pictures and passes.
            Thread.Sleep(5500);
            Assert.DoesNotContain("! error", app.Do("tab 1"));
        }
        finally
        {
            app.Locked(d => (chili.MarketPrice, chili.Details) = (price, details));
            app.Home();
        }
    }

    // Favourite, cart (add three, remove one, raise a count), confirm the order with the default address,
    // WeChat and Alipay (the billing stand-ins answer unpaid): one unpaid order with the counted total.
    [Fact]
    public void CartToOrderPaidOnlineStaysUnpaid()
    {
        var u = app.NewUser("顾客");
        AddAddress(u);
        Login(u);
        OpenProduct("文山三七粉 250g");
        Assert.Contains("已添加至我的收藏！", app.Tap("toolbar: 收藏"));
        Answer();
        foreach (var caption in new[] { "文山三七粉 250g", "云南小粒咖啡豆 454g", "丘北干辣椒 500g" })
        {
            if (caption != "文山三七粉 250g") OpenProduct(caption);
            Assert.Contains("添加成功！", app.Tap("button: 加入购物车"));
            Answer();
        }
        Assert.Single(app.Locked(d => d.Favorites.Where(f => f.UserId == u.Id).ToList()));

        app.Tap("button: 购物车");
        Assert.DoesNotContain("丘北干辣椒 500g", app.Tap("swipe: 删除", 3));
        Assert.Equal(2, app.Locked(d => d.Shopings.Count(s => s.UserId == u.Id)));
        app.Tap("label: +", 2);
        app.Do($"check {app.Number("checkbox", 1)}");
        Assert.Contains("合计：￥226", app.Do($"check {app.Number("checkbox", 2)}"));

        var order = app.Tap("立即结算");
        Assert.Contains(u.RealName, order);
        Assert.Contains("×2", order);
        Assert.Contains("在线支付状态确认", app.Tap("立即支付"));
        Answer("取消");
        app.Tap("radio", 2);
        var screen = app.Tap("立即支付");
        if (!screen.Contains("支付失败！") && screen.Contains("在线支付状态确认")) Answer("取消");
        Assert.Contains("支付失败！", app.Screen.WaitFor("支付失败！"));
        app.Home();

        var o = app.Locked(d => d.Orders.Single(x => x.UserId == u.Id));
        Assert.Equal(("未支付", 226m, 2), (o.Status, o.TotalFee, o.Items.Count));
        Assert.Equal(u.RealName, JsonDocument.Parse(o.Address).RootElement.GetProperty("Contact").GetString());
        Assert.Equal(0, app.Locked(d => d.Shopings.Count(s => s.UserId == u.Id)));
        Assert.Equal(0m, u.Balance);
    }

    // Buy now by balance: refused when the balance is short (the order stays unpaid), paid when it covers the price.
    [Fact]
    public void BuyNowByBalance()
    {
        var u = app.NewUser("顾客", balance: 50);
        AddAddress(u);
        Login(u);
        OpenProduct("文山三七粉 250g");
        app.Tap("button: 立即购买");
        app.Tap("radio", 3);
        Assert.Contains("余额不足，支付失败！", app.Tap("立即支付"));
        Answer();
        OpenProduct("丘北干辣椒 500g");
        app.Tap("button: 立即购买");
        app.Tap("radio", 3);
        var paid = app.Tap("立即支付");
        Assert.Contains("余额支付成功！", paid);
        Answer();
        Assert.Contains("订单状态:待发货", app.Screen.WaitFor("订单状态:待发货"));

        var orders = app.Locked(d => d.Orders.Where(x => x.UserId == u.Id).ToDictionary(x => x.Items[0].Caption, x => x.Status));
        Assert.Equal("未支付", orders["文山三七粉 250g"]);
        Assert.Equal("待发货", orders["丘北干辣椒 500g"]);
        Assert.Equal(30.1m, u.Balance);
    }

    // Addresses, from the order page: add two addresses (the first save without a name is refused), edit one,
    // choose the other for the order, delete the first.
    [Fact]
    public void AddressesForAnOrder()
    {
        var u = app.NewUser("顾客");
        Login(u);
        OpenProduct("丘北干辣椒 500g");
        app.Tap("button: 立即购买");
        Assert.Contains("您还未添加地址！", app.Tap("点击添加收货地址"));
        // With no region typed, the device location (a setting here) goes through the Tencent geocoder.
        void Add(string contact, string region, string detailed, bool mistake = false)
        {
            Assert.Contains("是否允许程序获取您的位置信息？", app.Tap("新增收货地址"));
            var before = Environment.GetEnvironmentVariable("RALVEREN_LOCATION");
            Environment.SetEnvironmentVariable("RALVEREN_LOCATION", "23.3792,104.24");
            try
            {
                var page = app.Do("answer " + (region == null ? "确定" : "取消"));
                if (region == null) Assert.Contains("editor: \"云南省文山壮族苗族自治州文山市\"", page);
            }
            finally { Environment.SetEnvironmentVariable("RALVEREN_LOCATION", before); }
            if (mistake)
            {
                Assert.Contains("请先完善信息后再保存提交！", app.Tap("保存并使用该地址"));
                Answer();
            }
            app.Type("姓名", contact);
            if (region != null) app.Type("**省**市**县", region);
            app.Type("详细地址", detailed);
            Assert.Contains("保存成功！", app.Tap("保存并使用该地址"));
            Answer();
        }
        Add("张三", "云南省文山州文山市", "开化中路1号", mistake: true);
        Add("李四", null, "东风西路2号");
        Assert.Contains("张三", app.Tap("swipe: 编辑", 2));
        app.Type("详细地址", "开化中路18号");
        app.Tap("保存并使用该地址");
        Answer();
        Assert.Contains("李四", app.Tap("李四"));
        Assert.Contains("确认订单", app.Screen.Render());

        app.Tap("李四");
        app.Tap("swipe: 删除", 2);
        var left = app.Locked(d => d.Addresses.Where(a => a.UserId == u.Id).ToList());
        Assert.Equal(("李四", "云南省", "文山市", "东风西路2号", true), (left.Single().Contact, left.Single().Province, left.Single().County, left.Single().Detailed, left.Single().IsDefault));
        Assert.DoesNotContain("张三", app.Screen.Render());
    }

    // Cards, from the withdraw page with no card (404 → the bind prompt): add two cards (a missing branch is refused),
    // edit one, choose the other as default, delete one.
    [Fact]
    public void BankCards()
    {
        var u = app.NewUser("顾客", balance: 100);
        Login(u);
        app.Do("tab 5");
        Assert.Contains("您还未绑定提现卡", app.Tap("button: 提现"));
        Answer("立即前往");
        void Add(string bank, string branch, string no, bool mistake = false)
        {
            app.Tap("新增账号");
            app.Type("输入账户名", u.RealName);
            app.Type("输入银行名称", bank);
            app.Type("持卡主体银行卡号", no);
            if (mistake)
            {
                Assert.Contains("请先完善信息后再保存提交！", app.Tap("确定绑定"));
                Answer();
            }
            app.Type("输入银行分行", branch);
            Assert.Contains("保存成功！", app.Tap("确定绑定"));
            Answer();
        }
        Add("中国银行", "文山支行", "6217000011112222", mistake: true);
        Add("工商银行", "昆明分行", "6222000033334444");
        Assert.Contains("文山支行", app.Tap("swipe: 编辑", 2));
        app.Type("输入银行分行", "开化支行");
        app.Tap("确定绑定");
        Answer();
        var cards = app.Locked(d => d.Cards.Where(c => c.UserId == u.Id).ToDictionary(c => c.Bank));
        Assert.Equal("开化支行", cards["中国银行"].Branch);
        Assert.True(cards["中国银行"].IsDefault);

        Assert.Contains("6222000033334444", app.Tap("工商银行"));
        Assert.True(app.Locked(d => cards["工商银行"].IsDefault && !cards["中国银行"].IsDefault));
        app.Tap("toolbar: (icon ic_action_cards.png)");
        Assert.DoesNotContain("中国银行", app.Tap("swipe: 删除", 2));
        Assert.Equal("工商银行", app.Locked(d => d.Cards.Single(c => c.UserId == u.Id).Bank));
    }

    // Withdraw to the default card: below the minimum the button stays disabled; 20 goes out as 19.80 + 0.20 fee,
    // shows in the withdrawal history and, frozen, in the money records.
    [Fact]
    public void WithdrawToDefaultCard()
    {
        var u = app.NewUser("顾客", balance: 100);
        app.Locked(d => d.Cards.Add(new Card { Id = Guid.NewGuid(), UserId = u.Id, Account = u.RealName, Bank = "中国银行", Branch = "文山支行", CardNo = "6217000055556666", IsDefault = true, BindDate = DateTime.Now }));
        Login(u);
        app.Do("tab 5");
        Assert.Contains("6217000055556666", app.Tap("button: 提现"));
        Assert.Contains("提交 (disabled)", app.Type("请输入提现金额", "5"));
        app.Type("请输入提现金额", "20");
        var history = app.Tap("button: 提交");
        Assert.Contains("提现申请提交成功,本次提现服务费0.2元", history);
        Assert.Contains("19.80", history);
        Answer();
        var apply = app.Locked(d => d.ApplyFors.Single(a => a.UserId == u.Id));
        Assert.Equal((19.8m, 0.2m, "待审核", "中国银行文山支行"), (apply.Amount, apply.Cost, apply.Status, apply.BankName));
        Assert.Equal(80m, u.Balance);

        app.Home();
        app.Do("tab 5");
        app.Tap("钱包");
        var records = app.Tap("资金明细");
        Assert.Contains("提现申请", records);
        Assert.Contains("-20", records);
    }

    // Withdraw: a user whose real name is not yet verified is told to wait; 全部提现 fills in nothing to submit, and nothing is
    // applied for.
    [Fact]
    public void WithdrawNeedsRealName()
    {
        var u = app.NewUser("顾客", balance: 100, state: "待审核");
        app.Locked(d => d.Cards.Add(new Card { Id = Guid.NewGuid(), UserId = u.Id, Account = u.RealName, Bank = "中国银行", Branch = "文山支行", CardNo = "6217000077778888", IsDefault = true, BindDate = DateTime.Now }));
        Login(u);
        app.Do("tab 5");
        Assert.Contains("请等待实名通过后再进行提现操作！", app.Tap("button: 提现"));
        Answer();
        var filled = app.Tap("全部提现");
        Assert.DoesNotContain("! error", filled);
        Assert.Contains("提交 (disabled)", filled);
        Assert.DoesNotContain(app.Locked(d => d.ApplyFors.ToList()), a => a.UserId == u.Id);
    }

    // My orders: the seeded user's shipped order (the store ships in its back office, not in this app) is confirmed
    // from 待收货, then the seeded finished order is commented on from 已完成 (empty first).
    [Fact]
    public void ConfirmReceiptAndComment()
    {
        var (shipped, finished) = (Guid.Parse("7a000000-0000-4000-8000-000000000001"), Guid.Parse("7a000000-0000-4000-8000-000000000002"));
        app.LoginAs("13900000003", "123456");
        app.Do("tab 5");
        Assert.Contains("三七花茶 100g", app.Tap("待收货"));
        app.Tap("button: 确认收货");
        Assert.Equal("已完成", app.Locked(d => d.Orders.Single(o => o.Id == shipped).Status));

        Assert.Contains("订单状态:已完成", app.Tap("已完成"));
        app.Tap("button: 我要评价");
        Assert.Contains("请输入评论内容！", app.Tap("发表评论"));
        Answer();
        app.Type("请输入评论内容", "咖啡豆很新鲜");
        Assert.Contains("评论成功！", app.Tap("发表评论"));
        Answer();
        Assert.Contains(app.Locked(d => d.Comments.ToList()), c => c.HostId == finished && c.Content == "咖啡豆很新鲜");
    }

    // The favourites list opens a product and removes a favourite.
    [Fact]
    public void FavouritesListOpenAndRemove()
    {
        var u = app.NewUser("顾客");
        foreach (var (product, title) in new[] { ("0d000000-0000-4000-8000-000000000001", "文山三七粉 250g"), ("0d000000-0000-4000-8000-000000000003", "丘北干辣椒 500g") })
            app.Locked(d => d.Favorites.Add(new Favorite { Id = Guid.NewGuid(), UserId = u.Id, HostId = Guid.Parse(product), Title = title, Thumb = "/upload/products/x.jpg", AddTime = DateTime.Now }));
        Login(u);
        app.Do("tab 5");
        var list = app.Tap("我的收藏");
        Assert.Contains("文山三七粉 250g", list);
        Assert.Contains("丘北干辣椒 500g", list);
        Assert.Contains("￥19.9", app.Tap("丘北干辣椒 500g"));
        app.Do("back");
        var first = app.Screen.Render().IndexOf("丘北干辣椒") < app.Screen.Render().IndexOf("文山三七粉") ? "丘北干辣椒 500g" : "文山三七粉 250g";
        Assert.DoesNotContain(first, app.Tap("swipe: 取消收藏", 1));
        Assert.Equal(first == "丘北干辣椒 500g" ? "文山三七粉 250g" : "丘北干辣椒 500g", app.Locked(d => d.Favorites.Single(f => f.UserId == u.Id).Title));
    }

    // Follows: the ♥ of two store pages follows each store; 首页 → 我的关注 lists both, opens a store, and swipe 删除 removes one.
    [Fact]
    public void FollowStoresAndListThem()
    {
        var u = app.NewUser("顾客");
        Login(u);
        foreach (var (product, store) in new[] { ("文山三七粉 250g", "文山三七特产店"), ("丘北干辣椒 500g", "城南生鲜超市") })
        {
            OpenProduct(product);
            app.Tap(store);
            Assert.Contains("已添加至我的关注！", app.Tap("ic_action_favorite.png"));
            Answer();
        }
        app.Home();
        app.Tap("我的关注");
        Assert.Contains("文山三七特产店", app.Screen.WaitFor("城南生鲜超市"));
        Assert.Contains("云南省文山州文山市城南路6号", app.Tap("城南生鲜超市"));
        app.Do("back");
        Assert.DoesNotContain("城南生鲜超市", app.Tap("swipe: 删除"));
        Assert.Equal(SanqiStore, app.Locked(d => d.Attentions.Single(a => a.UserId == u.Id).HostId));
    }

    // The reward page (invitee count, the QR code path) and the invite page (referrer, invitees: the box of the one
    // who has logged in, so has a push registration id, is checked).
    [Fact]
    public void InviteAndReward()
    {
        var u = app.NewUser("顾客", refCode: "SHOP01");
        var invitee = app.NewUser("顾客", refCode: u.InvCode);
        var loggedIn = app.NewUser("顾客", refCode: u.InvCode);
        Login(loggedIn);
        Login(u);
        app.Do("tab 5");
        app.Tap("邀请好友");
        Assert.Contains($"/upload/qrcodes/{u.Id}.png", app.Screen.WaitFor("/upload/qrcodes/"));
        Assert.Contains("2人", app.Screen.WaitFor("2人"));
        app.Tap("邀请好友明细");
        Assert.Contains("李商户", app.Screen.WaitFor("李商户"));
        Assert.Contains("13700000002", app.Screen.Render());
        var page = app.Screen.WaitFor(invitee.UserName);
        Assert.Matches($@"label: {loggedIn.UserName}\n  label: [^\n]*\n  \[\d+\] checkbox: \[x\]", page);
        Assert.Matches($@"label: {invitee.UserName}\n  label: [^\n]*\n  \[\d+\] checkbox: \[ \]", page);
    }

    // Chat: the other user (customer service) writes first; the conversation list shows it, the chat shows the history,
    // a text and a picture go to the other user over the WebSocket, and the reply appears in the chat.
    [Fact]
    public async Task ChatWithAnotherUser()
    {
        var u = app.NewUser("顾客");
        var server = new Uri(app.Server.Urls.First());
        using var other = new ClientWebSocket();
        await other.ConnectAsync(new Uri($"ws://{server.Authority}/ws"), default);
        using var http = new HttpClient { BaseAddress = server };
        async Task Say(string text)
        {
            var json = JsonSerializer.Serialize(new Message { Id = Guid.NewGuid(), FromId = Kefu, ToId = u.Id, UserName = "在线客服", Avatar = "/upload/avatars/kefu.png", Action = "Chat", Content = text, PostTime = DateTime.Now });
            Assert.Equal(System.Net.HttpStatusCode.Created, (await http.PostAsync("api/Messages", new StringContent(json, Encoding.UTF8, "application/json"))).StatusCode);
            await other.SendAsync(Encoding.UTF8.GetBytes(json), WebSocketMessageType.Text, true, default);
        }
        async Task<JsonElement> Heard(Guid from)
        {
            var buffer = new byte[8192];
            using var timeout = new CancellationTokenSource(10000);
            while (true)
            {
                var r = await other.ReceiveAsync(buffer, timeout.Token);
                var m = JsonDocument.Parse(Encoding.UTF8.GetString(buffer, 0, r.Count)).RootElement;
                if (m.GetProperty("FromId").GetGuid() == from) return m;
            }
        }
        await Say("您好，请问有什么可以帮您？");
        await Heard(Kefu);

        Login(u);
        app.Do("tab 4");
        Assert.Contains("您好，请问有什么可以帮您？", app.Screen.WaitFor("在线客服"));
        app.Tap("在线客服");
        app.Screen.WaitFor("imgicon.png");
        Assert.True(SpinWait.SpinUntil(() => ((Xamarin.Forms.Shell)app.Screen.Application.MainPage).CurrentPage.BindingContext is ralveRen.ViewModels.ChatViewModel { IsConnected: true }, 5000));
        app.Type("entry", "我想问订单发货时间");
        var text = await Heard(u.Id);
        Assert.Equal(("Chat", "我想问订单发货时间"), (text.GetProperty("Action").GetString(), text.GetProperty("Content").GetString()));
        Assert.Contains("我想问订单发货时间", app.Screen.WaitFor("我想问订单发货时间"));
        await Say("今天发货");
        Assert.Contains("今天发货", app.Screen.WaitFor("今天发货"));

        var photos = Directory.CreateTempSubdirectory("ralveRen-photos-").FullName;
        File.WriteAllBytes(Path.Combine(photos, "p.png"), Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4z8AAAAMBAQDJ/pLvAAAAAElFTkSuQmCC"));
        Environment.SetEnvironmentVariable("RALVEREN_PHOTOS", photos);
        app.Tap("imgicon.png");
        var picture = await Heard(u.Id);
        Assert.Equal("Media", picture.GetProperty("Action").GetString());
        var path = picture.GetProperty("Content").GetString();
        Assert.StartsWith("/upload/users/", path);
        Assert.Contains(path, app.Screen.WaitFor(path));
        Assert.Equal(4, app.Locked(d => d.Messages.Count(m => m.FromId == u.Id || m.ToId == u.Id)));

        // Leaving the chat closes its socket.
        var chat = (ralveRen.ViewModels.ChatViewModel)((Xamarin.Forms.Shell)app.Screen.Application.MainPage).CurrentPage.BindingContext;
        app.Do("back");
        Assert.False(chat.IsConnected);
        app.Home();
    }
}
