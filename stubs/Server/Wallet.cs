// Stand-in for the app's backend (not in the repo): money - balance payments, WeChat/Alipay pay orders and
// their notify callbacks, money records, withdrawals (ApplyFors), rules, bank cards and addresses.
// The payment itself is the billing stand-in's on the phone side, which never pays.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Xml.Linq;

namespace RalveRen.Server;

public static class WalletEndpoints
{
    /// <summary>
    /// The key is made fresh at each start, so no Alipay app holds its public key and Alipay itself
    /// would refuse these order strings. A real pay order is signed with the merchant key
    /// registered with Alipay.
    /// </summary>
    static readonly RSA aliKey = RSA.Create(2048);

    public static void Map(RouteGroupBuilder api, Store db)
    {
        // ---- Balance payments ----
        void OrderPaid(Order o, string paymode)
        {
            o.Status = "待发货"; o.PayTime = DateTime.Now; o.Paymode = paymode;
            foreach (var i in o.Items)
                if (db.Products.FirstOrDefault(p => p.Id == i.ProductId) is { } p) { p.Sales = (p.Sales ?? 0) + i.Count; p.Stock -= i.Count; }
        }
        void TaskPaid(SuperTask t, string paymode) { t.Status = "待审核"; t.PayTime = DateTime.Now; t.Paymode = paymode; }

        api.MapPost("/Users/TaskPay", (Guid userId, string code) =>
        {
            var u = db.User(userId);
            var t = db.Tasks.FirstOrDefault(x => x.Code == code);
            if (u == null || t == null) return Results.NotFound();
            if (t.Status != "未支付") return Results.BadRequest();
            // The task money plus the service fee of the "Task" rule (PaymentViewModel shows the same sum).
            var rate = (decimal)(db.Rules.FirstOrDefault(r => r.Flag == "Task")?.Rate ?? 0);
            var due = Math.Round(t.TotalFee + t.TotalFee * rate, 2);
            if (u.Balance < due) return Results.StatusCode(402);
            db.Move(u, -due, "任务支付", t.Id);
            TaskPaid(t, "余额支付");
            return Results.Ok();
        });

        api.MapPost("/Users/OrderPay", (Guid userId, string code) =>
        {
            var u = db.User(userId);
            var o = db.Orders.FirstOrDefault(x => x.Code == code && x.UserId == userId);
            if (u == null || o == null) return Results.NotFound();
            if (o.Status != "未支付") return Results.BadRequest();
            var due = o.TotalFee + o.ExpressFee;
            if (u.Balance < due) return Results.StatusCode(402);
            db.Move(u, -due, "商城支付", o.Id);
            OrderPaid(o, "余额支付");
            return Results.Ok();
        });

        // ---- Pay orders for the WeChat and Alipay SDKs ----
        api.MapPost("/WeChat/Payment", (int total, string desc, string outTradeNo, string notifyUrl, Guid? userId) =>
        {
            if (total <= 0 || string.IsNullOrEmpty(outTradeNo)) return Results.BadRequest();
            var fields = new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                ["appid"] = db.Pay.WeChatAppId,
                ["partnerid"] = db.Pay.WeChatPartnerId,
                ["prepayid"] = "wx" + DateTime.Now.ToString("yyyyMMddHHmmss") + Guid.NewGuid().ToString("N")[..18],
                ["noncestr"] = Guid.NewGuid().ToString("N"),
                ["timestamp"] = DateTimeOffset.Now.ToUnixTimeSeconds().ToString(),
                ["package"] = "Sign=WXPay",
            };
            // Signed the "Sign=WXPay" way (WxInfo.SecSign): sorted k=v pairs, "&key=", MD5, upper case.
            var content = string.Join("&", fields.Where(f => !string.IsNullOrEmpty(f.Value)).Select(f => $"{f.Key}={f.Value}")) + "&key=" + db.Pay.WeChatApiKey;
            var sign = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(content)));
            db.Trades[outTradeNo] = new Trade { OutTradeNo = outTradeNo, Channel = "微信支付", NotifyUrl = notifyUrl, UserId = userId, Amount = total / 100m, Body = desc };
            return Results.Ok(new
            {
                appid = fields["appid"], noncestr = fields["noncestr"], package = fields["package"], partnerid = fields["partnerid"],
                prepayid = fields["prepayid"], sign, timestamp = fields["timestamp"],
            });
        });

        api.MapPost("/AliPay/Payment", (string body, string outTradeNo, decimal totalAmount, string notifyUrl, string productCode, string subject) =>
        {
            if (totalAmount <= 0 || string.IsNullOrEmpty(outTradeNo)) return Results.BadRequest();
            var biz = JsonSerializer.Serialize(new
            {
                out_trade_no = outTradeNo, total_amount = totalAmount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture),
                subject, body, product_code = "QUICK_MSECURITY_PAY", passback_params = productCode, timeout_express = "30m",
            }, new JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
            var fields = new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                ["app_id"] = db.Pay.AliPayAppId, ["biz_content"] = biz, ["charset"] = "utf-8", ["format"] = "JSON",
                ["method"] = "alipay.trade.app.pay", ["notify_url"] = notifyUrl, ["sign_type"] = "RSA2",
                ["timestamp"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["version"] = "1.0",
            };
            var content = string.Join("&", fields.Where(f => !string.IsNullOrEmpty(f.Value)).Select(f => $"{f.Key}={f.Value}"));
            var sign = Convert.ToBase64String(aliKey.SignData(Encoding.UTF8.GetBytes(content), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            var order = string.Join("&", fields.Where(f => !string.IsNullOrEmpty(f.Value)).Select(f => $"{f.Key}={Uri.EscapeDataString(f.Value)}"))
                + "&sign=" + Uri.EscapeDataString(sign);
            db.Trades[outTradeNo] = new Trade { OutTradeNo = outTradeNo, Channel = "支付宝支付", NotifyUrl = notifyUrl, Amount = totalAmount, Body = body };
            return Results.Json(order);
        });

        // ---- Notify callbacks named by the client (https://pay.example/api/...) ----
        bool Settle(string kind, string channel, Dictionary<string, string> f)
        {
            var no = f.GetValueOrDefault("out_trade_no");
            var paid = channel == "微信支付" ? f.GetValueOrDefault("result_code") == "SUCCESS"
                : f.GetValueOrDefault("trade_status") is "TRADE_SUCCESS" or "TRADE_FINISHED";
            if (no == null || !paid) return false;
            db.Trades.TryGetValue(no, out var trade);
            if (trade?.Done == true) return true;
            var amount = trade?.Amount ?? (channel == "微信支付"
                ? decimal.Parse(f.GetValueOrDefault("total_fee", "0")) / 100m
                : decimal.Parse(f.GetValueOrDefault("total_amount", "0"), System.Globalization.CultureInfo.InvariantCulture));
            switch (kind)
            {
                case "Task":
                    if (db.Tasks.FirstOrDefault(t => t.Code == no && t.Status == "未支付") is not { } task) return false;
                    TaskPaid(task, channel);
                    break;
                case "Order":
                    if (db.Orders.FirstOrDefault(o => o.Code == no && o.Status == "未支付") is not { } order) return false;
                    OrderPaid(order, channel);
                    break;
                default: // recharge: WeChat names the user (userId given with the pay order), Alipay's body starts with the invCode
                    var body = f.GetValueOrDefault("body") ?? trade?.Body ?? "";
                    var user = trade?.UserId is Guid uid ? db.User(uid)
                        : Guid.TryParse(f.GetValueOrDefault("attach"), out var aid) ? db.User(aid)
                        : db.Users.FirstOrDefault(u => !string.IsNullOrEmpty(u.InvCode) && body.StartsWith(u.InvCode));
                    if (user == null || amount <= 0) return false;
                    db.Move(user, amount, "会员充值", null);
                    break;
            }
            if (trade != null) trade.Done = true;
            return true;
        }
        foreach (var (path, kind) in new[] { ("Notify", "Task"), ("CzNotify", "Recharge"), ("Noticed", "Order") })
        {
            api.MapPost("/WeChat/" + path, async (HttpRequest req) =>
            {
                var ok = Settle(kind, "微信支付", await ReadFields(req));
                var code = ok ? "SUCCESS" : "FAIL";
                return Results.Content($"<xml><return_code><![CDATA[{code}]]></return_code><return_msg><![CDATA[{(ok ? "OK" : "FAIL")}]]></return_msg></xml>", "text/xml");
            });
            api.MapPost("/AliPay/" + path, async (HttpRequest req) => Results.Text(Settle(kind, "支付宝支付", await ReadFields(req)) ? "success" : "fail"));
        }

        // ---- Money records ----
        api.MapGet("/Records/getByUser/{uid:guid}", (Guid uid) => db.Records.Where(r => r.UserId == uid).OrderByDescending(r => r.Time).ToList());
        api.MapGet("/Records/Finance/{uid:guid}", (Guid uid) =>
        {
            var u = db.User(uid);
            if (u == null) return Results.NotFound();
            var earnings = db.Records.Where(r => r.UserId == uid && Store.EarningModes.Contains(r.Mode)).ToList();
            return Results.Ok(new
            {
                balance = u.Balance, accEarning = earnings.Sum(r => r.Amount),
                dayEarning = earnings.Where(r => r.Time >= DateTime.Today).Sum(r => r.Amount), integral = u.Integral,
            });
        });
        // A log line the client writes (the store call log); it moves no money.
        api.MapPost("/Records", (Record r) =>
        {
            if (r.Amount != 0) return Results.BadRequest();
            if (r.Id == Guid.Empty || db.Records.Any(x => x.Id == r.Id)) r.Id = Guid.NewGuid();
            r.Time ??= DateTime.Now;
            db.Records.Add(r);
            return Results.Created($"/api/Records/{r.Id}", r);
        });

        // ---- Withdrawals ----
        api.MapPost("/ApplyFors", (ApplyFor a) =>
        {
            var u = db.User(a.UserId);
            if (u == null) return Results.BadRequest();
            // The client sends the amount net of the fee; the gross is frozen and the fee recomputed from the rule.
            var rule = db.Rules.FirstOrDefault(r => r.Flag == "Withdraw");
            var gross = a.Amount + a.Cost;
            if (gross <= 0 || gross > u.Balance || gross < (rule?.Lines ?? 0)) return Results.BadRequest();
            a.Cost = Math.Round(gross * (decimal)(rule?.Rate ?? 0), 2);
            a.Amount = gross - a.Cost;
            if (a.Id == Guid.Empty || db.ApplyFors.Any(x => x.Id == a.Id)) a.Id = Guid.NewGuid();
            a.Status = "待审核"; a.ApplyTime = DateTime.Now; a.AcceptTime = null;
            a.RealName ??= u.RealName; a.Avatar ??= u.Avatar;
            a.Code ??= DateTime.Now.ToString("MMddHHmmss") + Random.Shared.Next(99);
            db.Move(u, -gross, "提现申请", a.Id);
            db.ApplyFors.Add(a);
            return Results.Created($"/api/ApplyFors/{a.Id}", a);
        });
        List<ApplyFor> AppliesOf(Guid uid) => db.ApplyFors.Where(a => a.UserId == uid).OrderByDescending(a => a.ApplyTime).ToList();
        api.MapGet("/ApplyFors/getByHost/{uid:guid}", (Guid uid) => AppliesOf(uid));
        api.MapGet("/ApplyFors/getByUser/{uid:guid}", (Guid uid) => AppliesOf(uid));
        api.MapGet("/ApplyFors/getMonthList", () =>
        {
            var from = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            return db.ApplyFors.Where(a => a.ApplyTime >= from).OrderByDescending(a => a.ApplyTime).ToList();
        });
        api.MapGet("/ApplyFors/{id:guid}", (Guid id) => db.ApplyFors.FirstOrDefault(a => a.Id == id) is { } a ? Results.Ok(a) : Results.NotFound());
        api.MapPost("/ApplyFors/Audit/{id:guid}/{ok:bool}", (Guid id, bool ok) =>
        {
            var a = db.ApplyFors.FirstOrDefault(x => x.Id == id);
            if (a == null) return Results.NotFound();
            if (a.Status != "待审核") return Results.BadRequest();
            a.AcceptTime = DateTime.Now;
            if (ok) a.Status = "已打款";
            else
            {
                a.Status = "已拒绝";
                if (db.User(a.UserId) is { } u) db.Move(u, a.Amount + a.Cost, "提现退回", a.Id);
            }
            return Results.Ok();
        });
        // Checks the user's balance against the sum of the money records.
        api.MapPost("/ApplyFors/Verify/{uid:guid}", (Guid uid) =>
            db.User(uid) is { } u ? Results.Ok(db.Records.Where(r => r.UserId == uid).Sum(r => r.Amount) == u.Balance) : Results.NotFound());

        api.MapGet("/Rules/getByFlag/{flag}", (string flag) => db.Rules.FirstOrDefault(r => r.Flag == flag) is { } r ? Results.Ok(r) : Results.NotFound());

        // ---- Bank cards ----
        IResult SaveCard(Card c, bool update)
        {
            if (db.User(c.UserId) == null || string.IsNullOrWhiteSpace(c.CardNo)) return Results.BadRequest();
            var old = db.Cards.FirstOrDefault(x => x.Id == c.Id);
            if (update != (old != null)) return update ? Results.NotFound() : Results.Conflict();
            if (old != null) db.Cards.Remove(old);
            if (c.Id == Guid.Empty) c.Id = Guid.NewGuid();
            if (c.BindDate == default) c.BindDate = DateTime.Now;
            if (c.IsDefault || !db.Cards.Any(x => x.UserId == c.UserId)) { db.Cards.Where(x => x.UserId == c.UserId).ToList().ForEach(x => x.IsDefault = false); c.IsDefault = true; }
            db.Cards.Add(c);
            return update ? Results.Ok(c) : Results.Created($"/api/Cards/{c.Id}", c);
        }
        api.MapGet("/Cards/getById/{uid:guid}", (Guid uid) => db.Cards.Where(c => c.UserId == uid).OrderByDescending(c => c.IsDefault).ToList());
        api.MapGet("/Cards/getDefault/{uid:guid}", (Guid uid) => db.Cards.FirstOrDefault(c => c.UserId == uid && c.IsDefault) is { } c ? Results.Ok(c) : Results.NotFound());
        api.MapGet("/Cards/{id:guid}", (Guid id) => db.Cards.FirstOrDefault(c => c.Id == id) is { } c ? Results.Ok(c) : Results.NotFound());
        api.MapPost("/Cards", (Card c) => SaveCard(c, false));
        api.MapPost("/Cards/Update", (Card c) => SaveCard(c, true));
        api.MapPost("/Cards/SetDefault/{uid:guid}/{id:guid}", (Guid uid, Guid id) =>
        {
            var mine = db.Cards.Where(c => c.UserId == uid).ToList();
            if (!mine.Any(c => c.Id == id)) return Results.NotFound();
            mine.ForEach(c => c.IsDefault = c.Id == id);
            return Results.Ok();
        });
        api.MapDelete("/Cards/{id:guid}", (Guid id) =>
        {
            var c = db.Cards.FirstOrDefault(x => x.Id == id);
            if (c == null) return Results.NotFound();
            db.Cards.Remove(c);
            if (c.IsDefault && db.Cards.FirstOrDefault(x => x.UserId == c.UserId) is { } next) next.IsDefault = true;
            return Results.Ok();
        });

        // ---- Addresses ----
        IResult SaveAddress(Address a, bool update)
        {
            if (db.User(a.UserId) == null) return Results.BadRequest();
            var old = db.Addresses.FirstOrDefault(x => x.Id == a.Id);
            if (update != (old != null)) return update ? Results.NotFound() : Results.Conflict();
            if (old != null) db.Addresses.Remove(old);
            if (a.Id == Guid.Empty) a.Id = Guid.NewGuid();
            if (a.IsDefault || !db.Addresses.Any(x => x.UserId == a.UserId)) { db.Addresses.Where(x => x.UserId == a.UserId).ToList().ForEach(x => x.IsDefault = false); a.IsDefault = true; }
            db.Addresses.Add(a);
            return update ? Results.Ok(a) : Results.Created($"/api/Addresses/{a.Id}", a);
        }
        api.MapGet("/Addresses/getByUser/{uid:guid}", (Guid uid) => db.Addresses.Where(a => a.UserId == uid).OrderByDescending(a => a.IsDefault).ToList());
        api.MapGet("/Addresses/getDefault/{uid:guid}", (Guid uid) => db.Addresses.FirstOrDefault(a => a.UserId == uid && a.IsDefault) is { } a ? Results.Ok(a) : Results.NotFound());
        api.MapGet("/Addresses/{id:guid}", (Guid id) => db.Addresses.FirstOrDefault(a => a.Id == id) is { } a ? Results.Ok(a) : Results.NotFound());
        api.MapPost("/Addresses", (Address a) => SaveAddress(a, false));
        api.MapPost("/Addresses/Update", (Address a) => SaveAddress(a, true));
        api.MapPost("/Addresses/SetDefault/{uid:guid}/{id:guid}", (Guid uid, Guid id) =>
        {
            var mine = db.Addresses.Where(a => a.UserId == uid).ToList();
            if (!mine.Any(a => a.Id == id)) return Results.NotFound();
            mine.ForEach(a => a.IsDefault = a.Id == id);
            return Results.Ok();
        });
        api.MapDelete("/Addresses/{id:guid}", (Guid id) =>
        {
            var a = db.Addresses.FirstOrDefault(x => x.Id == id);
            if (a == null) return Results.NotFound();
            db.Addresses.Remove(a);
            if (a.IsDefault && db.Addresses.FirstOrDefault(x => x.UserId == a.UserId) is { } next) next.IsDefault = true;
            return Results.Ok();
        });
    }

    /// <summary>Notify fields: query, form (Alipay) or an XML body (WeChat).</summary>
    static async Task<Dictionary<string, string>> ReadFields(HttpRequest req)
    {
        var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (var q in req.Query) d[q.Key] = q.Value;
        if (req.HasFormContentType)
            foreach (var f in await req.ReadFormAsync()) d[f.Key] = f.Value;
        else
        {
            var text = await new StreamReader(req.Body).ReadToEndAsync();
            if (text.TrimStart().StartsWith('<'))
                foreach (var e in XDocument.Parse(text).Root!.Elements()) d[e.Name.LocalName] = e.Value;
        }
        return d;
    }
}
