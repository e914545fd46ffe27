// Stand-in for the app's backend (not in the repo): accounts (register, log in, profile, real-name audit,
// invitations) and the SMS gateway endpoints, as ralveRen's Login/Register/User/Info/Validate/Member view models call them.
using QRCoder;

namespace RalveRen.Server;

public static class UserEndpoints
{
    public static void Map(RouteGroupBuilder api, Store db)
    {
        // The password comes in the form body, never in the address.
        api.MapPost("/Users/Login", async (HttpRequest req) =>
        {
            var form = await req.ReadFormAsync();
            string userName = form["userName"], password = form["password"], registrationId = form["registrationId"];
            var u = db.Users.FirstOrDefault(x => (x.Mobile == userName || x.UserName == userName) && x.Password == password);
            if (u == null) return Results.Unauthorized();
            if (!string.IsNullOrEmpty(registrationId)) u.RegistrationId = registrationId;
            return Results.Ok(u.Safe());
        });

        api.MapPost("/Users/checkPhone/{mobile}", (string mobile) => Results.Ok(!db.Users.Any(u => u.Mobile == mobile)));

        api.MapPost("/Users", (User u) =>
        {
            if (string.IsNullOrWhiteSpace(u.Mobile) || string.IsNullOrEmpty(u.Password)) return Results.BadRequest();
            if (db.Users.Any(x => x.Mobile == u.Mobile)) return Results.Conflict();
            if (u.Id == Guid.Empty || db.User(u.Id) != null) u.Id = Guid.NewGuid();
            // Money, role and codes are the server's, whatever the client sent.
            u.Balance = 0; u.Integral = 0; u.Role = "Normal"; u.IsAdmin = false; u.Validation = false;
            u.State ??= "未实名"; u.Level ??= "普通会员"; u.UserName ??= u.Mobile;
            u.Avatar ??= "/upload/images/noavatar.png";
            u.InvCode = db.NewInvCode(); u.QrCode = null; u.RegTime ??= DateTime.Now;
            if (u.RefCode != null && !db.Users.Any(x => x.InvCode == u.RefCode)) u.RefCode = null;
            db.Users.Add(u);
            return Results.Created($"/api/Users/{u.Id}", u.Safe());
        });

        api.MapPost("/Users/resetPassword", async (string mobile, HttpRequest req) =>
        {
            string password = (await req.ReadFormAsync())["password"];
            var u = db.Users.FirstOrDefault(x => x.Mobile == mobile);
            if (u == null || string.IsNullOrEmpty(password)) return Results.Ok(false);
            u.Password = password;
            return Results.Ok(true);
        });

        api.MapGet("/Users", () => db.Users.OrderByDescending(u => u.RegTime).Select(u => u.Safe()).ToList());

        api.MapGet("/Users/Search/{text}", (string text) => db.Users
            .Where(u => new[] { u.Mobile, u.RealName, u.UserName, u.InvCode }.Any(f => f != null && f.Contains(text, StringComparison.OrdinalIgnoreCase)))
            .Select(u => u.Safe()).ToList());

        api.MapGet("/Users/{id:guid}", (Guid id) => db.User(id) is { } u ? Results.Ok(u.Safe()) : Results.NotFound());

        api.MapPut("/Users/{id:guid}", (Guid id, User body) =>
        {
            var u = db.User(id);
            if (u == null) return Results.NotFound();
            if (body.Mobile != null && body.Mobile != u.Mobile && db.Users.Any(x => x.Mobile == body.Mobile)) return Results.Conflict();
            // Balance, integral, role, level, codes and the audit flag stay the server's.
            u.UserName = body.UserName; u.RealName = body.RealName; u.Avatar = body.Avatar; u.Sex = body.Sex;
            u.Mobile = body.Mobile ?? u.Mobile; u.IdCard = body.IdCard; u.IcFront = body.IcFront; u.IcBack = body.IcBack;
            u.State = body.State ?? u.State; u.Honor = body.Honor; u.Stars = body.Stars; u.Remark = body.Remark;
            u.RegistrationId = body.RegistrationId ?? u.RegistrationId;
            if (!string.IsNullOrEmpty(body.Password)) u.Password = body.Password;
            if (u.RefCode == null && body.RefCode != null && body.RefCode != u.InvCode && db.Users.Any(x => x.InvCode == body.RefCode)) u.RefCode = body.RefCode;
            return Results.NoContent();
        });

        api.MapGet("/Users/getStatistic/{id:guid}", (Guid id) =>
        {
            var u = db.User(id);
            if (u == null) return Results.NotFound();
            return Results.Ok(new
            {
                totalRevenue = db.Records.Where(r => r.UserId == id && Store.EarningModes.Contains(r.Mode)).Sum(r => r.Amount),
                totalInvit = db.Users.Count(x => x.RefCode != null && x.RefCode == u.InvCode),
                orderCount = db.Schedules.Count(s => s.UserId == id),
                totalRealese = db.Tasks.Count(t => t.HostId == id),
            });
        });

        api.MapGet("/Users/getStatus/{id:guid}", (Guid id) => db.User(id) is { } u ? Results.Json(u.State ?? "未实名") : Results.NotFound());

        api.MapGet("/Users/getRef/{id:guid}", (Guid id) =>
        {
            var u = db.User(id);
            var referrer = u?.RefCode == null ? null : db.Users.FirstOrDefault(x => x.InvCode == u.RefCode);
            return referrer == null ? Results.NotFound() : Results.Ok(referrer.Safe());
        });

        api.MapGet("/Users/Invite/{id:guid}", (Guid id) =>
        {
            var u = db.User(id);
            if (u == null) return Results.NotFound();
            return Results.Ok(db.Users.Where(x => x.RefCode != null && x.RefCode == u.InvCode).OrderByDescending(x => x.RegTime).Select(x => x.Safe()).ToList());
        });

        api.MapGet("/Users/getInvInfo/{id:guid}", (Guid id) =>
        {
            var u = db.User(id);
            if (u == null) return Results.NotFound();
            return Results.Ok(new
            {
                invCount = db.Users.Count(x => x.RefCode != null && x.RefCode == u.InvCode),
                totalEarning = db.Records.Where(r => r.UserId == id && r.Mode == "推广收益").Sum(r => r.Amount),
            });
        });

        // The invitation QR code: a PNG of the share link the app sends (RewardPage), stored with the uploads.
        api.MapGet("/Users/getQrCode/{id:guid}", (Guid id) =>
        {
            var u = db.User(id);
            if (u == null) return Results.NotFound();
            var path = $"/upload/qrcodes/{u.Id}.png";
            var file = Path.Combine(db.DataDir, "upload", "qrcodes", $"{u.Id}.png");
            if (u.QrCode != path || !File.Exists(file))
            {
                using var generator = new QRCodeGenerator();
                using var data = generator.CreateQrCode($"https://tasks.example/invite.html?code={u.InvCode}", QRCodeGenerator.ECCLevel.Q);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllBytes(file, new PngByteQRCode(data).GetGraphic(8));
                u.QrCode = path;
            }
            return Results.Json(u.QrCode);
        });

        api.MapPost("/Users/Audit/{id:guid}/{ok:bool}", (Guid id, bool ok) =>
        {
            var u = db.User(id);
            if (u == null) return Results.NotFound();
            u.State = ok ? "已实名" : "未通过";
            u.Validation = ok;
            return Results.Ok();
        });

        // The SMS gateway: the client makes the code, the server sends it.
        api.MapPost("/Sms/registryCode", (string mobile, string code) =>
        {
            if (string.IsNullOrWhiteSpace(mobile) || string.IsNullOrWhiteSpace(code)) return Results.BadRequest();
            Store.SendSms(mobile, code, "注册");
            return Results.Ok();
        });

        api.MapPost("/Sms/recoverCode", (string mobile, string code) =>
        {
            if (string.IsNullOrWhiteSpace(mobile) || string.IsNullOrWhiteSpace(code)) return Results.BadRequest();
            if (!db.Users.Any(u => u.Mobile == mobile)) return Results.NotFound();
            Store.SendSms(mobile, code, "找回密码");
            return Results.Ok();
        });
    }
}
