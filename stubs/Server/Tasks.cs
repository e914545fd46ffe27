// Stand-in for the app's backend (not in the repo): tasks (publish, audit, take, submit, audit, pay out,
// refund), schedules, complaints and arbitration, albums, photos and steps, as ralveRen's task view models call them.
namespace RalveRen.Server;

public static class TaskEndpoints
{
    public static void Map(RouteGroupBuilder api, Store db)
    {
        SuperTask Find(Guid id) => db.Tasks.FirstOrDefault(t => t.Id == id);
        bool Takeable(SuperTask t) => t.Status == "展示中" && t.Residue > 0 && t.OverTime > DateTime.Now;
        List<SuperTask> Newest(IEnumerable<SuperTask> tasks) => tasks.OrderByDescending(t => t.PublishTime).ToList();
        IResult Move(Guid id, string from, string to)
        {
            var t = Find(id);
            if (t == null) return Results.NotFound();
            if (!from.Split('|').Contains(t.Status)) return Results.BadRequest();
            t.Status = to;
            return Results.Ok();
        }

        // ---- SuperTasks ----
        api.MapGet("/SuperTasks", () => Newest(db.Tasks));
        api.MapGet("/SuperTasks/getOnlines", () => Newest(db.Tasks.Where(Takeable)));
        api.MapGet("/SuperTasks/getPast", () => Newest(db.Tasks.Where(t => t.Status == "已完成"
            || (t.Status is "展示中" or "已暂停" && (t.OverTime <= DateTime.Now || t.Residue == 0)))));
        api.MapGet("/SuperTasks/getByHost/{uid:guid}", (Guid uid) => Newest(db.Tasks.Where(t => t.HostId == uid)));
        api.MapGet("/SuperTasks/getByStatus/{status}", (string status) => Newest(db.Tasks.Where(t => t.Status == System.Net.WebUtility.HtmlDecode(status))));
        // The search box reads only id, caption and thumb, and its client can't read a task's steps.
        api.MapGet("/SuperTasks/getSearchData/{kw}", (string kw) => Newest(db.Tasks.Where(Takeable).Where(t =>
            new[] { t.Caption, t.Category, t.Describe }.Any(f => f != null && f.Contains(kw.Trim(), StringComparison.OrdinalIgnoreCase))))
            .Select(t => new { t.Id, t.Caption, t.Thumb }));
        api.MapGet("/SuperTasks/{id:guid}", (Guid id) => Find(id) is { } t ? Results.Ok(t) : Results.NotFound());

        api.MapPost("/SuperTasks", (SuperTask t) =>
        {
            if (t.Id == Guid.Empty) t.Id = Guid.NewGuid();
            if (Find(t.Id) != null) return Results.Conflict();
            if (db.User(t.HostId) == null || t.Count <= 0) return Results.BadRequest();
            Store.Normalize(t);
            foreach (var s in t.Steps)
            {
                if (s.Id == Guid.Empty) s.Id = Guid.NewGuid();
                foreach (var p in s.Albums) { if (p.Id == Guid.Empty) p.Id = Guid.NewGuid(); p.HostId = s.Id; }
            }
            t.Code ??= DateTimeOffset.Now.ToUnixTimeMilliseconds().ToString();
            t.TotalFee = (t.Commission + t.Principal) * t.Count;
            t.Residue = t.Count;
            t.Status = "未支付"; t.PayTime = null; t.OperTime = null;
            if (t.PublishTime == default) t.PublishTime = DateTime.Now;
            if (t.OverTime == default) t.OverTime = DateTime.Now.AddDays(1);
            db.Tasks.Add(t);
            return Results.Created($"/api/SuperTasks/{t.Id}", t);
        });

        api.MapPut("/SuperTasks/{id:guid}", (Guid id, SuperTask body) =>
        {
            var t = Find(id);
            if (t == null) return Results.NotFound();
            if (t.Status is "待审核" or "待退款") return Results.BadRequest();
            // What the publisher may edit; money, counts and codes stay as paid.
            t.Caption = body.Caption; t.Special = body.Special; t.Category = body.Category ?? t.Category; t.Batch = body.Batch;
            t.Limit = body.Limit; t.Level = body.Level ?? t.Level; t.Thumb = body.Thumb; t.Mobile = body.Mobile;
            t.Latitude = body.Latitude; t.Longitude = body.Longitude; t.Describe = body.Describe;
            t.Pickuper = body.Pickuper; t.Recipienter = body.Recipienter; t.TimeLimit = body.TimeLimit;
            t.TimeOutFlag = body.TimeOutFlag; t.Paymode = body.Paymode ?? t.Paymode;
            if (body.OverTime != default) t.OverTime = body.OverTime;
            if (body.Steps != null) { t.Steps = body.Steps; Store.Normalize(t); }
            // An edited task goes back to review once paid (TaskDetailsViewModel.ExecuteSave).
            t.Status = t.PayTime != null ? "待审核" : "未支付";
            return Results.NoContent();
        });

        api.MapPost("/SuperTasks/Pause/{id:guid}", (Guid id) => Move(id, "展示中", "已暂停"));
        api.MapPost("/SuperTasks/Play/{id:guid}", (Guid id) => Move(id, "已暂停", "展示中"));
        api.MapPost("/SuperTasks/RollBack/{id:guid}", (Guid id) => Move(id, "已暂停|展示中", "待退款"));

        api.MapPost("/SuperTasks/Delete/{id:guid}", (Guid id) =>
        {
            var t = Find(id);
            if (t == null) return Results.NotFound();
            if (t.Status is not ("未支付" or "未通过" or "已完成" or "其他")) return Results.BadRequest();
            // A paid task that never went online gives its money back.
            if (t.Status == "未通过" && t.PayTime != null && db.User(t.HostId) is { } host)
                db.Move(host, (t.Commission + t.Principal) * t.Residue, "任务退款", t.Id);
            db.Tasks.Remove(t);
            foreach (var a in db.Albums.Where(a => a.HostId == id).ToList()) { db.Albums.Remove(a); Media.DeleteFile(db, a.Link); }
            return Results.Ok();
        });

        api.MapPost("/SuperTasks/UptCode/{id:guid}", (Guid id) =>
        {
            var t = Find(id);
            if (t == null) return Results.NotFound();
            if (t.Status != "未支付") return Results.BadRequest();
            t.Code = DateTimeOffset.Now.ToUnixTimeMilliseconds().ToString();
            return Results.Json(t.Code);
        });

        api.MapGet("/SuperTasks/Query/{code}", (string code) =>
            db.Tasks.FirstOrDefault(t => t.Code == code && t.PayTime != null) is { } t ? Results.Ok(t.TotalFee) : Results.NotFound());

        api.MapGet("/SuperTasks/verifyTask/{taskId:guid}/{uid:guid}", (Guid taskId, Guid uid) =>
            Results.Ok(Find(taskId) is { } t && Takeable(t) && db.User(uid) != null && !db.Schedules.Any(s => s.TaskId == taskId && s.UserId == uid)));

        api.MapPost("/SuperTasks/Take/{taskId:guid}/{uid:guid}", (Guid taskId, Guid uid) =>
        {
            var t = Find(taskId);
            var u = db.User(uid);
            if (t == null || u == null) return Results.NotFound();
            if (!Takeable(t) || db.Schedules.Any(s => s.TaskId == taskId && s.UserId == uid)) return Results.BadRequest();
            t.Residue--;
            db.Schedules.Add(new Schedule
            {
                Id = Guid.NewGuid(), UserId = uid, Avatar = u.Avatar, UserName = Store.NameOf(u), TaskId = t.Id,
                Caption = t.Caption, Thumb = t.Thumb, Earning = t.Commission + t.Principal, Status = "待提交", TakeTime = DateTime.Now,
            });
            return Results.Ok();
        });

        api.MapPost("/SuperTasks/Audit/{id:guid}/{ok:bool}", (Guid id, bool ok) =>
        {
            var t = Find(id);
            if (t == null) return Results.NotFound();
            if (t.Status != "待审核") return Results.BadRequest();
            t.Status = ok ? "展示中" : "未通过";
            t.OperTime = DateTime.Now;
            return Results.Ok();
        });

        api.MapPost("/SuperTasks/Refund/{id:guid}/{ok:bool}", (Guid id, bool ok) =>
        {
            var t = Find(id);
            if (t == null) return Results.NotFound();
            if (t.Status != "待退款") return Results.BadRequest();
            if (!ok) { t.Status = "已暂停"; return Results.Ok(); }
            if (db.User(t.HostId) is { } host) db.Move(host, (t.Commission + t.Principal) * t.Residue, "任务退款", t.Id);
            t.Residue = 0;
            t.Status = "其他";
            return Results.Ok();
        });

        // ---- Schedules ----
        List<Schedule> Latest(IEnumerable<Schedule> s) => s.OrderByDescending(x => x.TakeTime).ToList();
        object Data(Schedule s)
        {
            var albums = db.Albums.Where(a => a.HostId == s.Id).ToList();
            var proofs = s.Complaint == null ? new List<Album>() : db.Albums.Where(a => a.HostId == s.Complaint.Id).ToList();
            return new
            {
                schedule = s, albums, height = (albums.Count + 2) / 3 * 110,
                issueContent = s.Complaint?.Describe, fromAlbums = proofs.Select(a => a.Id), toAlbums = albums.Select(a => a.Id),
            };
        }
        Schedule Sched(Guid id) => db.Schedules.FirstOrDefault(s => s.Id == id);
        Schedule Taken(Guid taskId, Guid uid) => db.Schedules.FirstOrDefault(s => s.TaskId == taskId && s.UserId == uid);

        api.MapGet("/Schedules", () => Latest(db.Schedules));
        api.MapGet("/Schedules/getByHost/{uid:guid}", (Guid uid) => Latest(db.Schedules.Where(s => s.UserId == uid)));
        api.MapGet("/Schedules/getByTask/{taskId:guid}", (Guid taskId) => Latest(db.Schedules.Where(s => s.TaskId == taskId)).Select(Data).ToList());
        api.MapGet("/Schedules/getArbitrtions", () => db.Schedules.Where(s => s.Complaint != null)
            .OrderByDescending(s => s.Complaint.ApplyTime).Select(Data).ToList());
        api.MapGet("/Schedules/getStatus/{taskId:guid}/{uid:guid}", (Guid taskId, Guid uid) =>
        {
            var s = Taken(taskId, uid);
            return new { canTake = s == null, canSubmit = s?.Status is "待提交" or "未通过" };
        });
        api.MapGet("/Schedules/Load/{taskId:guid}/{uid:guid}", (Guid taskId, Guid uid) => Taken(taskId, uid) is { } s ? Results.Ok(s) : Results.NotFound());

        api.MapPost("/Schedules/Submit/{id:guid}", (Guid id) =>
        {
            var s = Sched(id);
            if (s == null) return Results.NotFound();
            if (s.Status is not ("待提交" or "未通过")) return Results.BadRequest();
            s.Status = "待审核";
            s.SubmitTime = DateTime.Now;
            return Results.Ok();
        });

        api.MapPost("/Schedules/Drop/{taskId:guid}/{uid:guid}", (Guid taskId, Guid uid) =>
        {
            var s = Taken(taskId, uid);
            if (s == null || s.Status != "待提交") return Results.Ok(false);
            db.Schedules.Remove(s);
            if (Find(taskId) is { } t) t.Residue++;
            return Results.Ok(true);
        });

        api.MapPost("/Schedules/Audit/{id:guid}/{ok:bool}", (Guid id, bool ok) =>
        {
            var s = Sched(id);
            if (s == null) return Results.NotFound();
            if (s.Status != "待审核") return Results.BadRequest();
            if (ok) db.PayOut(s);
            else { s.Status = "未通过"; s.RollTime = DateTime.Now; }
            return Results.Ok();
        });

        api.MapGet("/Schedules/Ranking/{period}", (string period) =>
        {
            var now = DateTime.Now;
            DateTime from = period switch { "今日" => now.Date, "本月" => new DateTime(now.Year, now.Month, 1), _ => DateTime.MinValue };
            return db.Schedules.Where(s => s.Status == "已完成" && s.FinishTime >= from)
                .GroupBy(s => s.UserId)
                .Select(g => new { user = db.User(g.Key), count = g.Count(), total = g.Sum(s => s.Earning) })
                .Where(x => x.user != null)
                .OrderByDescending(x => x.total).ThenByDescending(x => x.count)
                .Select((x, i) => new { index = i + 1, name = Store.NameOf(x.user), avatar = x.user.Avatar, x.count, x.total })
                .ToList();
        });

        // ---- Complaints (arbitration) ----
        Schedule ByComplaint(Guid id) => db.Schedules.FirstOrDefault(s => s.Complaint?.Id == id);

        api.MapPost("/Complaints/{scheduleId:guid}", (Guid scheduleId, Complaint c) =>
        {
            var s = Sched(scheduleId);
            if (s == null) return Results.NotFound();
            if (s.Complaint != null) return Results.Conflict();
            if (c.Id == Guid.Empty) c.Id = Guid.NewGuid();
            c.Status = "待处理"; c.Opinion = null; c.VerfyTime = null;
            if (c.ApplyTime == default) c.ApplyTime = DateTime.Now;
            s.Complaint = c;
            s.PrevStatus = s.Status;
            s.Status = "仲裁中";
            return Results.Created($"/api/Complaints/{c.Id}", c);
        });

        api.MapPut("/Complaints/{id:guid}", (Guid id, Complaint body) =>
        {
            var s = ByComplaint(id);
            if (s == null) return Results.NotFound();
            var c = s.Complaint;
            if (c.Status == "已完成") return Results.BadRequest();
            c.Describe = body.Describe;
            if (c.Status == "已拒绝")
            {   // An appeal edited after a refusal goes back to the arbiter.
                c.Status = "待处理"; c.VerfyTime = null; c.ApplyTime = DateTime.Now;
                s.PrevStatus = s.Status; s.Status = "仲裁中";
            }
            return Results.NoContent();
        });

        api.MapGet("/Complaints/{id:guid}", (Guid id) => ByComplaint(id) is { } s ? Results.Ok(s.Complaint) : Results.NotFound());

        api.MapPost("/Complaints/Audit/{id:guid}/{ok:bool}", (Guid id, bool ok, string opinion) =>
        {
            var s = ByComplaint(id);
            if (s == null) return Results.NotFound();
            var c = s.Complaint;
            if (c.Status != "待处理") return Results.BadRequest();
            c.Opinion = opinion; c.VerfyTime = DateTime.Now;
            if (ok) { c.Status = "已完成"; db.PayOut(s); }
            else { c.Status = "已拒绝"; s.Status = s.PrevStatus ?? "未通过"; }
            return Results.Ok();
        });

        // ---- Albums, photos, steps ----
        api.MapGet("/Albums/getByHost/{hostId:guid}", (Guid hostId) => db.Albums.Where(a => a.HostId == hostId).ToList());

        api.MapDelete("/Albums/{id:guid}", (Guid id) =>
        {
            var a = db.Albums.FirstOrDefault(x => x.Id == id);
            if (a == null) return Results.NotFound();
            db.Albums.Remove(a);
            Media.DeleteFile(db, a.Link);
            return Results.Ok();
        });

        // A step photo lives on the server only once its step is saved, so deleting an unsaved one succeeds too.
        api.MapDelete("/Photos/{id:guid}", (Guid id) =>
        {
            foreach (var step in db.Tasks.SelectMany(t => t.Steps))
                foreach (var p in step.Albums.Where(p => p.Id == id).ToList()) { step.Albums.Remove(p); Media.DeleteFile(db, p.Link); }
            return Results.Ok();
        });

        // The link arrives URL-encoded in one segment (StepsViewModel.RemovePhoto): the uploaded file is removed.
        api.MapPost("/Photos/remove/{**link}", (string link) =>
        {
            link = Uri.UnescapeDataString(link ?? "");
            if (!link.StartsWith('/')) link = "/" + link;
            foreach (var step in db.Tasks.SelectMany(t => t.Steps)) step.Albums.RemoveAll(p => p.Link == link);
            Media.DeleteFile(db, link);
            return Results.Ok();
        });

        api.MapPut("/Steps", (Step body) =>
        {
            var task = db.Tasks.FirstOrDefault(t => t.Steps.Any(s => s.Id == body.Id));
            if (task == null) return Results.NotFound();
            var step = task.Steps.First(s => s.Id == body.Id);
            step.Name = body.Name; step.Describe = body.Describe;
            step.Albums = body.Albums ?? new();
            foreach (var p in step.Albums) { if (p.Id == Guid.Empty) p.Id = Guid.NewGuid(); p.HostId = step.Id; }
            return Results.Ok(step);
        });
    }
}
