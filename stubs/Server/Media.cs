// Stand-in for the app's backend (not in the repo): the upload hosts (*.example/api/FileUpload/...), whose files
// are stored under the data folder and served back under /upload/..., and the chat WebSocket (wss://chat.example/ws).
using System.Collections.Concurrent;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;

namespace RalveRen.Server;

public static class Media
{
    public static void Map(WebApplication app, RouteGroupBuilder api, Store db)
    {
        // Answers the stored file's relative path as plain text (the client uses the body as it is).
        api.MapPost("/FileUpload/UpFile", async (HttpRequest req) =>
            await Save(db, req, Folder((await req.ReadFormAsync())["control"])) is { } path ? Results.Text(path, "text/plain") : Results.BadRequest());

        api.MapPost("/FileUpload/UpAvatar", async (HttpRequest req) =>
            await Save(db, req, "avatars") is { } path ? Results.Text(path, "text/plain") : Results.BadRequest());

        // The photo becomes an album entry of its host (task, schedule, complaint), answered as camelCase JSON.
        api.MapPost("/FileUpload/UpAlbum/{hostId:guid}", async (Guid hostId, HttpRequest req) =>
        {
            var control = Folder((await req.ReadFormAsync())["control"]);
            var path = await Save(db, req, control);
            if (path == null) return Results.BadRequest();
            var album = new Album { Id = Guid.NewGuid(), HostId = hostId, Extention = Path.GetExtension(path).TrimStart('.'), Seo = control, Link = path };
            db.Albums.Add(album);
            return Results.Ok(album);
        });

        app.Map("/ws", new ChatHub().Run);
    }

    /// <summary>The upload's folder name: the client's "control" (users, tasks, steps, ...), letters only.</summary>
    static string Folder(string control) => !string.IsNullOrEmpty(control) && control.All(char.IsAsciiLetterLower) ? control : "files";

    static async Task<string> Save(Store db, HttpRequest req, string folder)
    {
        var form = await req.ReadFormAsync();
        var file = form.Files["file"];
        if (file == null || file.Length == 0) return null;
        var ext = Path.GetExtension(file.FileName);
        if (string.IsNullOrEmpty(ext) || !ext.Skip(1).All(char.IsAsciiLetterOrDigit)) ext = ".jpg";
        var path = $"/upload/{folder}/{DateTime.Now:yyyyMMdd}/{Guid.NewGuid():N}{ext.ToLowerInvariant()}";
        var full = Path.Combine(db.DataDir, path.TrimStart('/'));
        Directory.CreateDirectory(Path.GetDirectoryName(full));
        await using (var stream = File.Create(full)) await file.CopyToAsync(stream);
        return path;
    }

    /// <summary>Removes an uploaded file named by its relative link; other links are left alone.</summary>
    internal static void DeleteFile(Store db, string link)
    {
        if (string.IsNullOrEmpty(link) || !link.StartsWith("/upload/")) return;
        var full = Path.GetFullPath(Path.Combine(db.DataDir, link.TrimStart('/')));
        if (full.StartsWith(db.DataDir + Path.DirectorySeparatorChar) && File.Exists(full)) File.Delete(full);
    }
}

// ---- Chat: every text frame is one PascalCase Message; it goes back to its sender and on to ToId.
// A socket is known as a user once that user sends from it (the handshake names nobody).
class ChatHub
{
    readonly ConcurrentDictionary<WebSocket, (Guid user, SemaphoreSlim send)> sockets = new();

    public async Task Run(HttpContext ctx)
    {
        if (!ctx.WebSockets.IsWebSocketRequest) { ctx.Response.StatusCode = 400; return; }
        using var ws = await ctx.WebSockets.AcceptWebSocketAsync();
        sockets[ws] = (Guid.Empty, new SemaphoreSlim(1, 1));
        var buffer = new byte[8192];
        try
        {
            while (ws.State == WebSocketState.Open)
            {
                using var msg = new MemoryStream();
                WebSocketReceiveResult r;
                do
                {
                    r = await ws.ReceiveAsync(buffer, ctx.RequestAborted);
                    if (r.MessageType == WebSocketMessageType.Close) { await ws.CloseAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None); return; }
                    msg.Write(buffer, 0, r.Count);
                } while (!r.EndOfMessage);
                if (r.MessageType != WebSocketMessageType.Text) continue;
                var text = msg.ToArray();
                Guid from, to;
                try
                {
                    var m = JsonSerializer.Deserialize<Message>(text, Store.Json) ?? throw new JsonException();
                    (from, to) = (m.FromId, m.ToId);
                }
                catch (JsonException) { continue; }
                sockets[ws] = (from, sockets[ws].send);
                foreach (var (socket, (user, _)) in sockets.ToArray())
                    if (socket == ws || (user == to && to != Guid.Empty)) await Send(socket, text);
            }
        }
        catch (Exception e) when (e is WebSocketException or OperationCanceledException) { }
        finally { sockets.TryRemove(ws, out _); }
    }

    async Task Send(WebSocket socket, byte[] text)
    {
        if (!sockets.TryGetValue(socket, out var entry) || socket.State != WebSocketState.Open) return;
        await entry.send.WaitAsync();
        try { await socket.SendAsync(text, WebSocketMessageType.Text, true, CancellationToken.None); }
        catch (WebSocketException) { }
        finally { entry.send.Release(); }
    }
}
