// Stand-in for the app's backend (not in the repo): the in-memory data, loaded from seed.json beside
// the server, the money moves shared by several endpoints, and the SMS gateway (codes go to the console).
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace RalveRen.Server;

public class Store
{
    public List<User> Users { get; set; } = new();
    public List<SuperTask> Tasks { get; set; } = new();
    public List<Schedule> Schedules { get; set; } = new();
    public List<Album> Albums { get; set; } = new();
    public List<Shop> Stores { get; set; } = new();
    public List<Product> Products { get; set; } = new();
    public List<Shoping> Shopings { get; set; } = new();
    public List<Order> Orders { get; set; } = new();
    public List<Comment> Comments { get; set; } = new();
    public List<Favorite> Favorites { get; set; } = new();
    public List<Attention> Attentions { get; set; } = new();
    public List<Feedback> Feedbacks { get; set; } = new();
    public List<Record> Records { get; set; } = new();
    public List<ApplyFor> ApplyFors { get; set; } = new();
    public List<Rule> Rules { get; set; } = new();
    public List<Advert> Adverts { get; set; } = new();
    public List<Menu> Menus { get; set; } = new();
    public List<Notice> Notices { get; set; } = new();
    public List<Article> Articles { get; set; } = new();
    public List<Category> Categories { get; set; } = new();
    public List<Message> Messages { get; set; } = new();
    public List<Escape> Escapes { get; set; } = new();
    public List<Address> Addresses { get; set; } = new();
    public List<Card> Cards { get; set; } = new();
    public List<Place> Places { get; set; } = new();
    public PaySettings Pay { get; set; } = new();

    [JsonIgnore] public Dictionary<string, Trade> Trades { get; } = new();
    /// <summary>Folder that holds uploaded files (served under /upload/...).</summary>
    [JsonIgnore] public string DataDir { get; set; }
    /// <summary>One API request at a time touches the data.</summary>
    [JsonIgnore] public SemaphoreSlim Gate { get; } = new(1, 1);

    public static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web)
    {
        ReadCommentHandling = JsonCommentHandling.Skip,
        AllowTrailingCommas = true,
    };

    static readonly ConcurrentDictionary<string, string> smsCodes = new();

    /// <summary>The last SMS code sent to a mobile, as the gateway would have delivered it (null if none).</summary>
    public static string LastSmsCode(string mobile) => mobile != null && smsCodes.TryGetValue(mobile, out var code) ? code : null;

    /// <summary>The SMS gateway: prints the text it would send and remembers the code.</summary>
    internal static void SendSms(string mobile, string code, string purpose)
    {
        smsCodes[mobile] = code;
        Console.WriteLine($"[SMS] to {mobile}: 【爱维度】您的{purpose}验证码是{code}，请勿泄露给他人。");
    }

    public static Store Load(string seedPath, string dataDir)
    {
        var db = JsonSerializer.Deserialize<Store>(File.ReadAllText(seedPath), Json);
        db.DataDir = dataDir;
        Directory.CreateDirectory(Path.Combine(dataDir, "upload"));
        var now = DateTime.Now;
        foreach (var t in db.Tasks)
        {
            Normalize(t);
            if (t.PublishTime == default) t.PublishTime = now.AddDays(-1);
            if (t.OverTime == default) t.OverTime = now.AddDays(30);
            if (t.PayTime == null && t.Status != "未支付") t.PayTime = t.PublishTime;
            if (t.OperTime == null && t.Status == "展示中") t.OperTime = t.PublishTime;
        }
        foreach (var u in db.Users) u.RegTime ??= now.AddDays(-30);
        foreach (var p in db.Products) p.Specses ??= new();
        foreach (var a in db.Articles) if (a.PublishTime == default) a.PublishTime = now.AddDays(-30);
        foreach (var s in db.Stores) if (s.RegTime == default) s.RegTime = now.AddDays(-30);
        foreach (var r in db.Records) r.Time ??= now.AddDays(-30);
        return db;
    }

    /// <summary>Collections the client counts or sorts are never null.</summary>
    internal static void Normalize(SuperTask t)
    {
        t.Steps ??= new();
        foreach (var s in t.Steps) s.Albums ??= new();
        t.Steps.Sort((a, b) => a.SearNo.CompareTo(b.SearNo));
    }

    internal User User(Guid id) => Users.FirstOrDefault(u => u.Id == id);

    internal static string NameOf(User u) => u.RealName ?? u.UserName ?? u.Mobile;

    /// <summary>Changes a balance and writes the money record for it.</summary>
    internal void Move(User u, decimal amount, string mode, Guid? sourceId)
    {
        u.Balance += amount;
        Records.Add(new Record
        {
            Id = Guid.NewGuid(), UserId = u.Id, UserName = NameOf(u), Thumb = u.Avatar,
            SourceId = sourceId, Mode = mode, Amount = amount, Time = DateTime.Now,
        });
    }

    /// <summary>Money modes that count as earnings (ranking, finance, statistics).</summary>
    internal static readonly string[] EarningModes = { "任务收入", "推广收益" };

    internal string NewInvCode()
    {
        const string chars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
        string code;
        do code = new string(Enumerable.Range(0, 6).Select(_ => chars[Random.Shared.Next(chars.Length)]).ToArray());
        while (Users.Any(u => u.InvCode == code));
        return code;
    }

    /// <summary>Pays a schedule's earning to its taker once, and closes the task when nothing is left.</summary>
    internal void PayOut(Schedule s)
    {
        s.Status = "已完成";
        s.FinishTime = DateTime.Now;
        var taker = User(s.UserId);
        if (!s.Paid && taker != null)
        {
            Move(taker, s.Earning, "任务收入", s.TaskId);
            s.Paid = true;
        }
        var task = Tasks.FirstOrDefault(t => t.Id == s.TaskId);
        if (task != null && task.Residue == 0 && Schedules.Where(x => x.TaskId == task.Id).All(x => x.Status == "已完成"))
            task.Status = "已完成";
    }
}
