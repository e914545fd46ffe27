// Stand-in for the AMap web services (restapi.amap.com/v3: place/around, place/text, geocode/regeo; tsapi.amap.com/v1:
// the track service) and the Tencent map web services (apis.map.qq.com/ws: direction/v1/driving, geocoder/v1,
// place/v1/search). Answers are computed from the places of seed.json, by keyword and distance; a driving
// route is the straight line between the two points, in Tencent's delta-encoded polyline.
using System.Globalization;
using System.Text.Json;

namespace RalveRen.Server;

public static class Maps
{
    /// <summary>
    /// None of these endpoints reads a key parameter, so a request with any key or none is
    /// answered. The AMap and Tencent web services reject a request whose key is missing or
    /// invalid.
    /// </summary>
    public static void Map(WebApplication app, Store db)
    {
        // ---- AMap ----
        app.MapGet("/v3/place/around", (string location, int? radius, int? offset, int? page, string keywords) =>
        {
            if (!TryPoint(location, lngFirst: true, out var lat, out var lng)) return AmapError();
            var r = radius is > 0 ? radius.Value : 3000;
            var found = db.Places.Select(p => (p, d: Distance(lat, lng, p.Lat, p.Lng)))
                .Where(x => x.d <= r && (string.IsNullOrEmpty(keywords) || Matches(x.p, keywords)))
                .OrderBy(x => x.d).ToList();
            return AmapPois(found, offset, page);
        });

        app.MapGet("/v3/place/text", (string keywords, string city, bool? citylimit, int? offset, int? page) =>
        {
            if (string.IsNullOrWhiteSpace(keywords)) return AmapError();
            bool InCity(Place p) => string.IsNullOrEmpty(city) || new[] { p.Province, p.City, p.District, p.Adcode.ToString() }.Any(f => f == city || (f?.StartsWith(city) ?? false));
            var found = db.Places.Where(p => Matches(p, keywords) && (citylimit != true || InCity(p)))
                .OrderByDescending(InCity).Select(p => (p, d: -1.0)).ToList();
            return AmapPois(found, offset, page);
        });

        app.MapGet("/v3/geocode/regeo", (string location, int? radius) =>
        {
            if (!TryPoint(location, lngFirst: true, out var lat, out var lng)) return AmapError();
            var region = Nearest(lat, lng);
            var around = db.Places.Select(p => (p, d: Distance(lat, lng, p.Lat, p.Lng))).Where(x => x.d <= (radius ?? 1000)).OrderBy(x => x.d).ToList();
            // The stub always returns pois and ignores extensions, whereas AMap's regeo returns
            // pois only when extensions=all is requested. Township is always empty, where the real
            // service fills it from its own data.
            return Results.Json(new
            {
                status = "1", info = "OK", infocode = "10000",
                regeocode = new
                {
                    formatted_address = region == null ? "" : region.Province + region.City + region.District + NearText(region, lat, lng),
                    addressComponent = new
                    {
                        country = region == null ? "" : "中国", province = region?.Province ?? "", city = region?.City ?? "",
                        district = region?.District ?? "", adcode = region?.Adcode.ToString() ?? "", township = "",
                    },
                    pois = around.Select(x => new { id = x.p.Id, name = x.p.Name, type = x.p.Type, tel = x.p.Tel ?? "", distance = F(x.d, 1), location = Point(x.p), address = x.p.Address }),
                },
            });
        });

        // ---- Tencent ----
        app.MapGet("/ws/geocoder/v1", (string location, int? get_poi) =>
        {
            if (!TryPoint(location, lngFirst: false, out var lat, out var lng)) return QqError();
            var region = Nearest(lat, lng);
            if (region == null) return Results.Json(new { status = 347, message = "查询无结果" });
            return Results.Json(new
            {
                status = 0, message = "query ok",
                result = new
                {
                    location = new { lat, lng },
                    address = region.Province + region.City + region.District + region.Address,
                    address_component = new { nation = "中国", province = region.Province, city = region.City, district = region.District, street = "", street_number = "" },
                    ad_info = new { adcode = region.Adcode.ToString(), name = $"中国,{region.Province},{region.City},{region.District}" },
                    pois = get_poi == 1 ? db.Places.Select(p => (p, d: Distance(lat, lng, p.Lat, p.Lng))).Where(x => x.d <= 1000).OrderBy(x => x.d).Select(x => QqPlace(x.p, x.d)).ToList() : null,
                },
            });
        });

        app.MapGet("/ws/place/v1/search", (string keyword, string boundary, int? page_size, int? page_index) =>
        {
            if (string.IsNullOrWhiteSpace(keyword)) return QqError();
            // boundary: region(城市,0) or nearby(lat,lng,radius)
            var found = db.Places.Where(p => Matches(p, keyword)).Select(p => (p, d: -1.0)).ToList();
            var args = boundary?.Split('(', ')', ',') ?? Array.Empty<string>();
            if (args.Length >= 2 && args[0] == "region" && !string.IsNullOrEmpty(args[1]))
                found = found.Where(x => new[] { x.p.Province, x.p.City, x.p.District }.Any(f => f?.StartsWith(args[1]) ?? false)).ToList();
            else if (args.Length >= 4 && args[0] == "nearby" && TryPoint(args[1] + "," + args[2], false, out var lat, out var lng) && double.TryParse(args[3], NumberStyles.Float, CultureInfo.InvariantCulture, out var r))
                found = found.Select(x => (x.p, d: Distance(lat, lng, x.p.Lat, x.p.Lng))).Where(x => x.d <= r).OrderBy(x => x.d).ToList();
            int size = page_size is > 0 ? page_size.Value : 10, index = page_index is > 0 ? page_index.Value : 1;
            return Results.Json(new { status = 0, message = "query ok", count = found.Count, data = found.Skip((index - 1) * size).Take(size).Select(x => QqPlace(x.p, x.d)).ToList() });
        });

        app.MapGet("/ws/direction/v1/driving", (string from, string to) =>
        {
            if (!TryPoint(from, false, out var lat1, out var lng1) || !TryPoint(to, false, out var lat2, out var lng2)) return QqError();
            var distance = Distance(lat1, lng1, lat2, lng2);
            int segments = Math.Max(1, (int)Math.Ceiling(distance / 200));
            var polyline = new List<double>();
            double prevLat = 0, prevLng = 0;
            for (int i = 0; i <= segments; i++)
            {
                double lat = Math.Round(lat1 + (lat2 - lat1) * i / segments, 6), lng = Math.Round(lng1 + (lng2 - lng1) * i / segments, 6);
                // Tencent's compression: the first point as it is, then differences in millionths of a degree.
                if (i == 0) { polyline.Add(lat); polyline.Add(lng); }
                else { polyline.Add(Math.Round((lat - prevLat) * 1e6)); polyline.Add(Math.Round((lng - prevLng) * 1e6)); }
                (prevLat, prevLng) = (lat, lng);
            }
            // The steps array is always empty, whereas Tencent's driving route lists the steps of
            // the road route it finds.
            return Results.Json(new
            {
                status = 0, message = "query ok",
                result = new { routes = new[] { new { mode = "DRIVING", distance = (int)Math.Round(distance), duration = (int)Math.Ceiling(distance / 500), polyline, steps = Array.Empty<object>() } } },
            });
        });

        // ---- AMap track service (terminals, traces, points) ----
        var terminals = new Dictionary<string, int>();
        var traces = new Dictionary<int, (int tid, List<JsonElement> points)>();
        string Param(HttpRequest req, string name) => req.Query.TryGetValue(name, out var v) ? v.ToString() : req.HasFormContentType && req.Form.TryGetValue(name, out var f) ? f.ToString() : null;
        IResult Track(object data) => Results.Json(new { data, errcode = 10000, errmsg = "OK", errdetail = (string)null });
        IResult TrackError(string msg) => Results.Json(new { errcode = 20000, errmsg = "INVALID_PARAMS", errdetail = msg });

        app.MapPost("/v1/track/terminal/add", async (HttpRequest req) =>
        {
            await req.ReadFormAsync();
            var name = Param(req, "name");
            if (string.IsNullOrEmpty(name)) return TrackError("name");
            // Terminal names share one table whatever sid is sent, so the same name under two sids
            // gets one tid. In the AMap track service, terminals belong to the service named by
            // sid.
            lock (terminals) if (!terminals.TryGetValue(name, out _)) terminals[name] = terminals.Count + 1;
            return Track(new { name, tid = terminals[name], sid = Param(req, "sid") });
        });
        app.MapPost("/v1/track/trace/add", async (HttpRequest req) =>
        {
            await req.ReadFormAsync();
            if (!int.TryParse(Param(req, "tid"), out var tid) || !terminals.ContainsValue(tid)) return TrackError("tid");
            int trid;
            lock (traces) { trid = traces.Count + 1; traces[trid] = (tid, new List<JsonElement>()); }
            return Track(new { trid, trname = (string)null });
        });
        app.MapPost("/v1/track/point/upload", async (HttpRequest req) =>
        {
            await req.ReadFormAsync();
            if (!int.TryParse(Param(req, "trid"), out var trid) || !traces.TryGetValue(trid, out var trace)) return TrackError("trid");
            JsonElement points;
            try { points = JsonDocument.Parse(Param(req, "points") ?? "").RootElement; } catch (JsonException) { return TrackError("points"); }
            if (points.ValueKind != JsonValueKind.Array) return TrackError("points");
            // Every element of the array is stored as it is, and errorpoints is always empty. The
            // AMap track service checks each point and returns the invalid ones in errorpoints;
            // here, points without a location are only dropped later, when trsearch reads them.
            lock (traces) trace.points.AddRange(points.EnumerateArray().Select(p => p.Clone()));
            return Track(new { errorpoints = Array.Empty<object>() });
        });
        app.MapGet("/v1/track/terminal/trsearch", (int tid, int? trid, int? pagesize) =>
        {
            var list = traces.Where(t => t.Value.tid == tid && (trid == null || t.Key == trid)).Select(t =>
            {
                var pts = t.Value.points.Select(p => new
                {
                    location = p.TryGetProperty("location", out var l) ? l.GetString() : null,
                    locatetime = p.TryGetProperty("locatetime", out var lt) ? (long)lt.GetDouble() : 0,
                    accuracy = p.TryGetProperty("accuracy", out var a) ? a.GetDouble() : 0,
                    direction = p.TryGetProperty("direction", out var dr) ? dr.GetDouble() : 0,
                    speed = p.TryGetProperty("speed", out var s) ? s.GetDouble() : 0,
                    height = p.TryGetProperty("height", out var h) ? h.GetDouble() : 0,
                }).Where(p => p.location != null).OrderBy(p => p.locatetime).Take(pagesize ?? 999).ToList();
                double length = 0;
                for (int i = 1; i < pts.Count; i++)
                    if (TryPoint(pts[i - 1].location, true, out var a1, out var o1) && TryPoint(pts[i].location, true, out var a2, out var o2)) length += Distance(a1, o1, a2, o2);
                return new { trid = t.Key, distance = (int)Math.Round(length), time = pts.Count > 1 ? pts[^1].locatetime - pts[0].locatetime : 0, counts = pts.Count, points = pts };
            }).ToList();
            return Track(new { counts = list.Count, tracks = list });
        });

        // ---- helpers on the places ----
        // The nearest place names the region, within 50 km: the data covers one town.
        Place Nearest(double lat, double lng)
        {
            var near = db.Places.OrderBy(p => Distance(lat, lng, p.Lat, p.Lng)).FirstOrDefault();
            return near == null || Distance(lat, lng, near.Lat, near.Lng) > 50_000 ? null : near;
        }
        string NearText(Place p, double lat, double lng) => p == null ? "" : Distance(lat, lng, p.Lat, p.Lng) < 100 ? p.Name : p.Name + "附近";
        IResult AmapPois(List<(Place p, double d)> found, int? offset, int? page)
        {
            int size = offset is > 0 ? offset.Value : 20, index = page is > 0 ? page.Value : 1;
            return Results.Json(new
            {
                status = "1", count = found.Count.ToString(), info = "OK", infocode = "10000",
                pois = found.Skip((index - 1) * size).Take(size).Select(x => new
                {
                    id = x.p.Id, name = x.p.Name, type = x.p.Type, address = x.p.Address, location = Point(x.p), tel = x.p.Tel ?? "",
                    distance = x.d < 0 ? "" : F(x.d, 0), pname = x.p.Province, cityname = x.p.City, adname = x.p.District, adcode = x.p.Adcode.ToString(),
                }),
            });
        }
    }

    static object QqPlace(Place p, double d) => new
    {
        id = p.Id, title = p.Name, address = p.Address, tel = p.Tel ?? "", category = p.Type, type = 0,
        location = new { lat = p.Lat, lng = p.Lng }, _distance = d < 0 ? (double?)null : Math.Round(d, 1),
        ad_info = new { adcode = p.Adcode, province = p.Province, city = p.City, district = p.District },
    };

    static IResult AmapError() => Results.Json(new { status = "0", info = "INVALID_PARAMS", infocode = "20000" });
    static IResult QqError() => Results.Json(new { status = 310, message = "请求参数信息有误" });

    static bool Matches(Place p, string keywords) => keywords.Split(new[] { ' ', '|' }, StringSplitOptions.RemoveEmptyEntries)
        .Any(k => new[] { p.Name, p.Address, p.Type }.Any(f => f != null && f.Contains(k, StringComparison.OrdinalIgnoreCase)));

    /// <summary>"lng,lat" (AMap) or "lat,lng" (Tencent).</summary>
    static bool TryPoint(string text, bool lngFirst, out double lat, out double lng)
    {
        lat = lng = 0;
        var parts = text?.Split(',');
        if (parts?.Length != 2 || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var a)
            || !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var b)) return false;
        (lat, lng) = lngFirst ? (b, a) : (a, b);
        return Math.Abs(lat) <= 90 && Math.Abs(lng) <= 180;
    }

    static string Point(Place p) => F(p.Lng, 6) + "," + F(p.Lat, 6);
    static string F(double v, int digits) => Math.Round(v, digits).ToString(CultureInfo.InvariantCulture);

    /// <summary>Great-circle distance in metres.</summary>
    internal static double Distance(double lat1, double lng1, double lat2, double lng2)
    {
        const double R = 6371000;
        double rad(double d) => d * Math.PI / 180;
        var a = Math.Pow(Math.Sin(rad(lat2 - lat1) / 2), 2) + Math.Cos(rad(lat1)) * Math.Cos(rad(lat2)) * Math.Pow(Math.Sin(rad(lng2 - lng1) / 2), 2);
        return 2 * R * Math.Asin(Math.Sqrt(a));
    }
}
