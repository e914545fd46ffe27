// Stand-in for the app's backend (not in the repo): content the pages load by seat (adverts, notices, menus),
// articles, task categories, messages and conversations, escapes (hidden conversations) and feedback.
namespace RalveRen.Server;

public static class ContentEndpoints
{
    public static void Map(RouteGroupBuilder api, Store db)
    {
        api.MapGet("/Adverts/getBySeat/{seat}", (string seat) => db.Adverts.Where(a => a.Seat == seat).OrderBy(a => a.Ordered ?? 0).ToList());
        api.MapGet("/Notices/getBySeat/{seat}", (string seat) => db.Notices.Where(n => n.Seat == seat).ToList());
        api.MapGet("/Menus/getBySeat/{seat}", (string seat) => db.Menus.Where(m => m.Category == seat).OrderBy(m => m.Ordered).ToList());
        api.MapGet("/Categories/getBySubs/{superior}", (string superior) => db.Categories.Where(c => c.Superior == superior).OrderBy(c => c.Code).ToList());
        api.MapGet("/Articles/{id:guid}", (Guid id) =>
        {
            var a = db.Articles.FirstOrDefault(x => x.Id == id && x.Enable);
            if (a == null) return Results.NotFound();
            a.ViewCount++;
            return Results.Ok(a);
        });

        // ---- Messages ----
        api.MapPost("/Messages", (Message m) =>
        {
            if (db.User(m.FromId) == null || m.ToId == Guid.Empty || string.IsNullOrEmpty(m.Content)) return Results.BadRequest();
            if (m.Id == Guid.Empty || db.Messages.Any(x => x.Id == m.Id)) m.Id = Guid.NewGuid();
            if (m.PostTime == default) m.PostTime = DateTime.Now;
            m.Action ??= "Chat";
            m.TimeStr ??= m.PostTime.ToString("yyyy-MM-dd HH:mm");
            db.Messages.Add(m);
            return Results.Created($"/api/Messages/{m.Id}", m);
        });

        api.MapGet("/Messages/getUserMessages/{fromId:guid}/{toId:guid}", (Guid fromId, Guid toId) => db.Messages
            .Where(m => (m.FromId == fromId && m.ToId == toId) || (m.FromId == toId && m.ToId == fromId))
            .OrderBy(m => m.PostTime).ToList());

        // One line per other user: the last message, unless the user hid the conversation after it (Escapes).
        api.MapGet("/Messages/getTalkList/{uid:guid}", (Guid uid) => db.Messages
            .Where(m => m.FromId == uid || m.ToId == uid)
            .GroupBy(m => m.FromId == uid ? m.ToId : m.FromId)
            .Select(g => (other: g.Key, last: g.OrderBy(m => m.PostTime).Last()))
            .Where(x => !db.Escapes.Any(e => e.SelfId == uid && e.EscId == x.other && e.OpTime >= x.last.PostTime))
            .OrderByDescending(x => x.last.PostTime)
            .Select(x =>
            {
                var other = db.User(x.other);
                var fromOther = x.last.FromId == x.other;
                return new
                {
                    id = x.other,
                    avatar = other?.Avatar ?? (fromOther ? x.last.Avatar : null),
                    userName = other != null ? Store.NameOf(other) : (fromOther ? x.last.UserName : null),
                    message = x.last.Action == "Media" ? "[图片]" : x.last.Content,
                    lastTime = x.last.PostTime.Date == DateTime.Today ? x.last.PostTime.ToString("HH:mm") : x.last.PostTime.ToString("MM-dd HH:mm"),
                    isReply = fromOther,
                };
            }).ToList());

        api.MapPost("/Escapes", (Escape e) =>
        {
            if (e.SelfId == Guid.Empty || e.EscId == Guid.Empty) return Results.BadRequest();
            if (e.Id == Guid.Empty || db.Escapes.Any(x => x.Id == e.Id)) e.Id = Guid.NewGuid();
            if (e.OpTime == default) e.OpTime = DateTime.Now;
            db.Escapes.Add(e);
            return Results.Created($"/api/Escapes/{e.Id}", e);
        });

        // ---- Feedback ----
        api.MapPost("/Feedbacks", (Feedback f) =>
        {
            if (string.IsNullOrWhiteSpace(f.Describe)) return Results.BadRequest();
            if (f.Id == Guid.Empty || db.Feedbacks.Any(x => x.Id == f.Id)) f.Id = Guid.NewGuid();
            if (f.SubmitTime == default) f.SubmitTime = DateTime.Now;
            db.Feedbacks.Add(f);
            return Results.Created($"/api/Feedbacks/{f.Id}", f);
        });
        api.MapGet("/Feedbacks/getByUserId/{uid:guid}", (Guid uid) => db.Feedbacks.Where(f => f.UserId == uid).OrderByDescending(f => f.SubmitTime).ToList());
    }
}
