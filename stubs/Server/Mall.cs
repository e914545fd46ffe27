// Stand-in for the app's backend (not in the repo): the mall - products, stores, comments, cart (Shopings),
// orders, favourites and follows (Attentions), as ralveRen's Sales/ProductDetail/Store/ShoppingCart/Order view models call them.
namespace RalveRen.Server;

public static class MallEndpoints
{
    public static void Map(RouteGroupBuilder api, Store db)
    {
        // ---- Products, stores, comments ----
        // The list pages put Thumb after their image host, so a list gives each product's first image path.
        IEnumerable<Product> OnSale() => db.Products.Where(p => p.IsSaling).OrderByDescending(p => p.IsStick).ThenByDescending(p => p.Sales ?? 0)
            .Select(p => p.Listed());

        api.MapGet("/Products/getOnline", () => OnSale().ToList());
        api.MapGet("/Products/getByStore/{storeId:guid}", (Guid storeId) => OnSale().Where(p => p.StoreId == storeId).ToList());
        api.MapGet("/Products/getStickByCategory/{id:guid}/{count:int}", (Guid id, int count) =>
        {
            var p = db.Products.FirstOrDefault(x => x.Id == id);
            if (p == null) return Results.NotFound();
            return Results.Ok(OnSale().Where(x => x.Id != id && x.Category == p.Category).Take(count).ToList());
        });
        api.MapGet("/Products/{id:guid}", (Guid id) =>
        {
            var p = db.Products.FirstOrDefault(x => x.Id == id);
            if (p == null) return Results.NotFound();
            p.ViewCount++;
            return Results.Ok(p);
        });

        api.MapGet("/Stores/{id:guid}", (Guid id) => db.Stores.FirstOrDefault(s => s.Id == id) is { } s ? Results.Ok(s) : Results.NotFound());
        api.MapGet("/Stores/getPhone/{id:guid}", (Guid id) => db.Stores.FirstOrDefault(s => s.Id == id) is { } s ? Results.Json(s.Phone) : Results.NotFound());

        api.MapGet("/Comments/getByHost/{hostId:guid}", (Guid hostId) => db.Comments.Where(c => c.HostId == hostId).OrderByDescending(c => c.PostTime).ToList());
        api.MapPost("/Comments", (Comment c) =>
        {
            if (string.IsNullOrWhiteSpace(c.Content)) return Results.BadRequest();
            if (c.Id == Guid.Empty || db.Comments.Any(x => x.Id == c.Id)) c.Id = Guid.NewGuid();
            if (c.PostTime == default) c.PostTime = DateTime.Now;
            db.Comments.Add(c);
            if (db.Stores.FirstOrDefault(s => s.Id == c.HostId) is { } store) store.Times++;
            return Results.Created($"/api/Comments/{c.Id}", c);
        });

        // ---- Cart ----
        api.MapPost("/Shopings", (Shoping s) =>
        {
            if (db.User(s.UserId) == null) return Results.BadRequest();
            if (s.Count <= 0) s.Count = 1;
            var same = db.Shopings.FirstOrDefault(x => x.UserId == s.UserId && x.ProductId == s.ProductId && x.Specs == s.Specs);
            if (same != null) { same.Count += s.Count; return Results.Ok(same); }
            if (s.Id == Guid.Empty || db.Shopings.Any(x => x.Id == s.Id)) s.Id = Guid.NewGuid();
            db.Shopings.Add(s);
            return Results.Created($"/api/Shopings/{s.Id}", s);
        });
        api.MapGet("/Shopings/getByUser/{uid:guid}", (Guid uid) => db.Shopings.Where(s => s.UserId == uid).ToList());
        api.MapDelete("/Shopings/{id:guid}", (Guid id) => db.Shopings.RemoveAll(s => s.Id == id) > 0 ? Results.Ok() : Results.NotFound());

        // ---- Orders ----
        api.MapPost("/Orders", (Order o) =>
        {
            if (db.User(o.UserId) == null || o.Items == null || o.Items.Count == 0) return Results.BadRequest();
            var old = db.Orders.FirstOrDefault(x => x.Id == o.Id);
            // Paying again for an unpaid order replaces it; "Rebuy" re-sends a paid order's id, which makes a new order.
            if (old != null && old.Status == "未支付") db.Orders.Remove(old);
            else if (old != null || o.Id == Guid.Empty) o.Id = Guid.NewGuid();
            foreach (var i in o.Items) { if (i.Id == Guid.Empty) i.Id = Guid.NewGuid(); i.OrderId = o.Id; }
            o.Code ??= DateTime.Now.Ticks.ToString();
            o.Status = "未支付"; o.PayTime = null; o.DeliveryTime = null; o.FinishTime = null;
            if (o.OrderTime == default) o.OrderTime = DateTime.Now;
            var product = db.Products.FirstOrDefault(p => p.Id == o.Items[0].ProductId);
            if (product != null) { o.StoreId = product.StoreId; o.Store = db.Stores.FirstOrDefault(s => s.Id == product.StoreId)?.Name ?? product.Store; }
            // Ordered cart lines leave the cart.
            db.Shopings.RemoveAll(s => s.UserId == o.UserId && o.Items.Any(i => i.Id == s.Id));
            db.Orders.Add(o);
            return Results.Created($"/api/Orders/{o.Id}", o);
        });
        api.MapGet("/Orders/getByUser/{uid:guid}", (Guid uid) => db.Orders.Where(o => o.UserId == uid).OrderByDescending(o => o.OrderTime).ToList());
        api.MapPost("/Orders/Confirm/{id:guid}", (Guid id) =>
        {
            var o = db.Orders.FirstOrDefault(x => x.Id == id);
            if (o == null) return Results.NotFound();
            if (o.Status is not ("待发货" or "待收货" or "待确认")) return Results.BadRequest();
            o.Status = "已完成";
            o.FinishTime = DateTime.Now;
            return Results.Ok();
        });

        // ---- Favourites and follows ----
        api.MapPost("/Favorites", (Favorite f) =>
        {
            if (db.User(f.UserId) == null) return Results.BadRequest();
            var same = db.Favorites.FirstOrDefault(x => x.UserId == f.UserId && x.HostId == f.HostId);
            if (same != null) return Results.Ok(same);
            if (f.Id == Guid.Empty || db.Favorites.Any(x => x.Id == f.Id)) f.Id = Guid.NewGuid();
            if (f.AddTime == default) f.AddTime = DateTime.Now;
            db.Favorites.Add(f);
            return Results.Created($"/api/Favorites/{f.Id}", f);
        });
        List<Favorite> FavoritesOf(Guid uid) => db.Favorites.Where(f => f.UserId == uid).OrderByDescending(f => f.AddTime).ToList();
        api.MapGet("/Favorites/getByUser/{uid:guid}", (Guid uid) => FavoritesOf(uid));
        // Removes one favourite and answers the owner's remaining ones.
        api.MapGet("/Favorites/Defavrite/{id:guid}", (Guid id) =>
        {
            var f = db.Favorites.FirstOrDefault(x => x.Id == id);
            if (f == null) return Results.NotFound();
            db.Favorites.Remove(f);
            return Results.Ok(FavoritesOf(f.UserId));
        });
        api.MapDelete("/Favorites/{id:guid}", (Guid id) => db.Favorites.RemoveAll(f => f.Id == id) > 0 ? Results.Ok() : Results.NotFound());

        api.MapPost("/Attentions", (Attention a) =>
        {
            if (db.User(a.UserId) == null) return Results.BadRequest();
            var same = db.Attentions.FirstOrDefault(x => x.UserId == a.UserId && x.HostId == a.HostId);
            if (same != null) return Results.Ok(same);
            if (a.Id == Guid.Empty || db.Attentions.Any(x => x.Id == a.Id)) a.Id = Guid.NewGuid();
            if (a.FocusTime == default) a.FocusTime = DateTime.Now;
            db.Attentions.Add(a);
            return Results.Created($"/api/Attentions/{a.Id}", a);
        });
        List<Attention> AttentionsOf(Guid uid) => db.Attentions.Where(a => a.UserId == uid).OrderByDescending(a => a.FocusTime).ToList();
        api.MapGet("/Attentions/getByUser/{uid:guid}", (Guid uid) => AttentionsOf(uid));
        api.MapGet("/Attentions/Dettention/{id:guid}", (Guid id) =>
        {
            var a = db.Attentions.FirstOrDefault(x => x.Id == id);
            if (a == null) return Results.NotFound();
            db.Attentions.Remove(a);
            return Results.Ok(AttentionsOf(a.UserId));
        });
        api.MapGet("/Attentions/Check/{uid:guid}/{hostId:guid}", (Guid uid, Guid hostId) => db.Attentions.Any(a => a.UserId == uid && a.HostId == hostId));
        api.MapDelete("/Attentions/{id:guid}", (Guid id) => db.Attentions.RemoveAll(a => a.Id == id) > 0 ? Results.Ok() : Results.NotFound());
    }
}
