// Stand-in for the app's backend (not in the repo): the wire models, shaped as the client
// (ralveRen/src/Models and the view models) sends them in PascalCase and reads them in camelCase.
using System.Text.Json.Serialization;

namespace RalveRen.Server;

public class User
{
    public Guid Id { get; set; }
    public string UserName { get; set; }
    public string Password { get; set; }
    public string RealName { get; set; }
    public string Avatar { get; set; }
    public string Sex { get; set; }
    public string Mobile { get; set; }
    public decimal Integral { get; set; }
    public decimal Balance { get; set; }
    public string IdCard { get; set; }
    public string IcFront { get; set; }
    public string IcBack { get; set; }
    public bool? IsAdmin { get; set; }
    public string Role { get; set; }
    public bool Validation { get; set; }
    public string State { get; set; }
    public int Honor { get; set; }
    public int Stars { get; set; }
    public string Level { get; set; }
    public string InvCode { get; set; }
    public string QrCode { get; set; }
    public string RefCode { get; set; }
    public string RegistrationId { get; set; }
    public DateTime? RegTime { get; set; }
    public string Remark { get; set; }

    /// <summary>The user as sent to clients: a copy without the password.</summary>
    public User Safe() { var copy = (User)MemberwiseClone(); copy.Password = null; return copy; }
}

public class Address
{
    public Guid Id { get; set; }
    public Guid UserId { get; set; }
    public string Name { get; set; }
    public string Contact { get; set; }
    public string Mobile { get; set; }
    public string Province { get; set; }
    public string City { get; set; }
    public string County { get; set; }
    public string Detailed { get; set; }
    public double? Latitude { get; set; }
    public double? Longitude { get; set; }
    public bool IsDefault { get; set; }
}

public class Card
{
    public Guid Id { get; set; }
    public Guid UserId { get; set; }
    public string Account { get; set; }
    public string CardNo { get; set; }
    public string Bank { get; set; }
    public string Branch { get; set; }
    public bool IsDefault { get; set; }
    public DateTime BindDate { get; set; }
}

public class Photo
{
    public Guid Id { get; set; }
    public Guid HostId { get; set; }
    public int Code { get; set; }
    public string Link { get; set; }
}

public class Step
{
    public Guid Id { get; set; }
    public int SearNo { get; set; }
    public string Name { get; set; }
    public string Describe { get; set; }
    public List<Photo> Albums { get; set; } = new();
}

public class SuperTask
{
    public Guid Id { get; set; }
    public string Code { get; set; }
    public Guid HostId { get; set; }
    public string HostType { get; set; }
    public string Caption { get; set; }
    public string Special { get; set; }
    public string Category { get; set; }
    public string Batch { get; set; }
    public string Limit { get; set; }
    public decimal TotalFee { get; set; }
    public decimal Commission { get; set; }
    public decimal Principal { get; set; }
    public string Level { get; set; }
    public string Thumb { get; set; }
    public int Count { get; set; }
    public int Residue { get; set; }
    public string Mobile { get; set; }
    public double? Latitude { get; set; }
    public double? Longitude { get; set; }
    public string Describe { get; set; }
    public Address Pickuper { get; set; }
    public Address Recipienter { get; set; }
    public List<Step> Steps { get; set; } = new();
    public string Status { get; set; }
    public int? TimeLimit { get; set; }
    public bool TimeOutFlag { get; set; }
    public string Paymode { get; set; }
    public DateTime PublishTime { get; set; }
    public DateTime? PayTime { get; set; }
    public DateTime? OperTime { get; set; }
    public DateTime OverTime { get; set; }
}

public class Album
{
    public Guid Id { get; set; }
    public Guid HostId { get; set; }
    public string Extention { get; set; }
    public string Seo { get; set; }
    public string Link { get; set; }
}

public class Complaint
{
    public Guid Id { get; set; }
    public string Describe { get; set; }
    public string Opinion { get; set; }
    public string Status { get; set; }
    public DateTime ApplyTime { get; set; }
    public DateTime? VerfyTime { get; set; }
}

public class Schedule
{
    public Guid Id { get; set; }
    public Guid UserId { get; set; }
    public string Avatar { get; set; }
    public string UserName { get; set; }
    public Guid TaskId { get; set; }
    public string Caption { get; set; }
    public string Thumb { get; set; }
    public decimal Earning { get; set; }
    public string Status { get; set; }
    public string Opinion { get; set; }
    public DateTime TakeTime { get; set; }
    public DateTime? SubmitTime { get; set; }
    public DateTime? FinishTime { get; set; }
    public DateTime? RollTime { get; set; }
    public string Remark { get; set; }
    public Complaint Complaint { get; set; }
    /// <summary>The status the schedule had when a complaint moved it to 仲裁中 (server side only).</summary>
    [JsonIgnore] public string PrevStatus { get; set; }
    [JsonIgnore] public bool Paid { get; set; }
}

public class Shop
{
    public Guid Id { get; set; }
    public string Thumb { get; set; }
    public string Name { get; set; }
    public string UserName { get; set; }
    public string Password { get; set; }
    public string Category { get; set; }
    public string Business { get; set; }
    public decimal Money { get; set; }
    public string Area { get; set; }
    public string Address { get; set; }
    public string Phone { get; set; }
    public string BusinessHours { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public string Details { get; set; }
    public int Heat { get; set; }
    public double? Stars { get; set; }
    public int Times { get; set; }
    public long Scores { get; set; }
    public string Status { get; set; }
    public string Reson { get; set; }
    public string Referees { get; set; }
    public bool? IsStick { get; set; }
    public double? Distance { get; set; }
    public DateTime RegTime { get; set; }
    public string Remark { get; set; }
}

public class Specs
{
    public Guid Id { get; set; }
    public Guid ProductId { get; set; }
    public string Thumb { get; set; }
    public string Lable { get; set; }
    public string Special { get; set; }
    public double Weight { get; set; }
    public decimal CostPrice { get; set; }
    public decimal SalePrice { get; set; }
    public decimal MarketPrice { get; set; }
    public int Count { get; set; }
    public int Stock { get; set; }
}

public class Product
{
    public Guid Id { get; set; }
    public Guid StoreId { get; set; }
    public string Store { get; set; }
    public string Caption { get; set; }
    public string SellPoint { get; set; }
    public string Labels { get; set; }
    /// <summary>A JSON array of image paths, as a string (the client parses it).</summary>
    public string Thumb { get; set; }
    public string Category { get; set; }
    public double Weight { get; set; }
    public decimal CostPrice { get; set; }
    public decimal SalePrice { get; set; }
    public decimal? MarketPrice { get; set; }
    public int Stock { get; set; }
    public int? Sales { get; set; }
    public int? Up { get; set; }
    public int ViewCount { get; set; }
    public int Count { get; set; }
    public string Details { get; set; }
    public bool IsSaling { get; set; }
    public bool IsStick { get; set; }
    public string State { get; set; }
    public List<Specs> Specses { get; set; } = new();

    /// <summary>A copy for the product lists, whose Thumb is the first image path.</summary>
    public Product Listed()
    {
        var p = (Product)MemberwiseClone();
        p.Thumb = System.Text.Json.JsonSerializer.Deserialize<List<string>>(Thumb ?? "[]").FirstOrDefault();
        return p;
    }
}

public class Shoping
{
    public Guid Id { get; set; }
    public Guid UserId { get; set; }
    public Guid ProductId { get; set; }
    public string Merchant { get; set; }
    public string Category { get; set; }
    public string Thumb { get; set; }
    public string Caption { get; set; }
    public string Specs { get; set; }
    public decimal CostPrice { get; set; }
    public decimal SalePrice { get; set; }
    public decimal MarketPrice { get; set; }
    public int Count { get; set; }
    public double Weight { get; set; }
    public bool IsChecked { get; set; }
}

public class OrderItem
{
    public Guid Id { get; set; }
    public Guid ProductId { get; set; }
    public string Thumb { get; set; }
    public string Category { get; set; }
    public string Merchant { get; set; }
    public string Caption { get; set; }
    public string Specs { get; set; }
    public decimal CostPrice { get; set; }
    public decimal DisPrice { get; set; }
    public decimal MarketPrice { get; set; }
    public int Count { get; set; }
    public Guid? OrderId { get; set; }
}

public class Order
{
    public Guid Id { get; set; }
    public Guid UserId { get; set; }
    public string Code { get; set; }
    public string NickName { get; set; }
    public string Thumb { get; set; }
    public string Status { get; set; }
    public string Store { get; set; }
    public Guid? StoreId { get; set; }
    public decimal TotalFee { get; set; }
    public int Weight { get; set; }
    public decimal ExpressFee { get; set; }
    public string Paymode { get; set; }
    public DateTime? PayTime { get; set; }
    public DateTime OrderTime { get; set; }
    public DateTime? DeliveryTime { get; set; }
    public DateTime? ApplayTime { get; set; }
    public DateTime? FinishTime { get; set; }
    /// <summary>The delivery address as a JSON string (the client serialises it so).</summary>
    public string Address { get; set; }
    public string QrCode { get; set; }
    public string Discount { get; set; }
    public string Express { get; set; }
    public string Remark { get; set; }
    public List<OrderItem> Items { get; set; } = new();
}

public class Comment
{
    public Guid Id { get; set; }
    public Guid HostId { get; set; }
    public string AvatarUrl { get; set; }
    public string UserName { get; set; }
    public int Stars { get; set; }
    public int Down { get; set; }
    public string Content { get; set; }
    public DateTime PostTime { get; set; }
}

public class Favorite
{
    public Guid Id { get; set; }
    public Guid HostId { get; set; }
    public Guid UserId { get; set; }
    public string Thumb { get; set; }
    public string Title { get; set; }
    public string Author { get; set; }
    public DateTime AddTime { get; set; }
}

public class Attention
{
    public Guid Id { get; set; }
    public Guid HostId { get; set; }
    public Guid UserId { get; set; }
    public string Category { get; set; }
    public string Thumb { get; set; }
    public string Caption { get; set; }
    public string Describe { get; set; }
    public DateTime FocusTime { get; set; }
}

public class Feedback
{
    public Guid Id { get; set; }
    public Guid UserId { get; set; }
    public string Category { get; set; }
    public string Caption { get; set; }
    public string Describe { get; set; }
    public string Contact { get; set; }
    public DateTime SubmitTime { get; set; }
    public string Remark { get; set; }
}

public class Record
{
    public Guid Id { get; set; }
    public Guid? UserId { get; set; }
    public string UserName { get; set; }
    public string Thumb { get; set; }
    public Guid? SourceId { get; set; }
    public string Mode { get; set; }
    public decimal Amount { get; set; }
    public DateTime? Time { get; set; }
}

public class ApplyFor
{
    public Guid Id { get; set; }
    public string Code { get; set; }
    public Guid UserId { get; set; }
    public string RealName { get; set; }
    public string Avatar { get; set; }
    public string BankName { get; set; }
    public string CardNo { get; set; }
    public decimal Amount { get; set; }
    public decimal Cost { get; set; }
    public string Status { get; set; }
    public DateTime ApplyTime { get; set; }
    public string Reason { get; set; }
    public DateTime? AcceptTime { get; set; }
}

public class Rule
{
    public Guid Id { get; set; }
    public string Flag { get; set; }
    public decimal Lines { get; set; }
    public double Rate { get; set; }
    public string Remark { get; set; }
}

public class Advert
{
    public Guid Id { get; set; }
    public string Seat { get; set; }
    public string Href { get; set; }
    public string Thumb { get; set; }
    public int? Ordered { get; set; }
    public int? ViewCount { get; set; }
    public int? ClickCount { get; set; }
    public string Remark { get; set; }
}

public class Menu
{
    public Guid Id { get; set; }
    public string Category { get; set; }
    public string Icon { get; set; }
    public string DarkIcon { get; set; }
    public string Label { get; set; }
    public string Href { get; set; }
    public int Ordered { get; set; }
    public string Remark { get; set; }
}

public class Notice
{
    public Guid Id { get; set; }
    public string Seat { get; set; }
    public string Content { get; set; }
    public string Link { get; set; }
    public int? ClickCount { get; set; }
    public string Remark { get; set; }
}

public class Article
{
    public Guid Id { get; set; }
    public string Title { get; set; }
    public string Subtitle { get; set; }
    public string Category { get; set; }
    public string Author { get; set; }
    public string SEO { get; set; }
    public string Thumb { get; set; }
    public string VLink { get; set; }
    public string Abstract { get; set; }
    public string Details { get; set; }
    public DateTime PublishTime { get; set; }
    public DateTime? UpdateTime { get; set; }
    public bool Enable { get; set; }
    public int ViewCount { get; set; }
    public int? Love { get; set; }
    public int? Dislike { get; set; }
    public string Status { get; set; }
    public bool IsStick { get; set; }
    public bool IsAdvert { get; set; }
    public string Remark { get; set; }
}

public class Category
{
    public Guid Id { get; set; }
    public string Code { get; set; }
    public string Superior { get; set; }
    public string Text { get; set; }
    public string Thumb { get; set; }
    public string Describe { get; set; }
    public string Remark { get; set; }
}

public class Message
{
    public Guid Id { get; set; }
    public Guid FromId { get; set; }
    public Guid ToId { get; set; }
    public string Avatar { get; set; }
    public string UserName { get; set; }
    public string Action { get; set; }
    public string Content { get; set; }
    public string TimeStr { get; set; }
    public DateTime PostTime { get; set; }
}

public class Escape
{
    public Guid Id { get; set; }
    public Guid SelfId { get; set; }
    public Guid EscId { get; set; }
    public DateTime OpTime { get; set; }
}

/// <summary>A place of the map services' data (AMap POI / Tencent place).</summary>
public class Place
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string Type { get; set; }
    public string Address { get; set; }
    public string Tel { get; set; }
    public double Lng { get; set; }
    public double Lat { get; set; }
    public string Province { get; set; }
    public string City { get; set; }
    public string District { get; set; }
    public int Adcode { get; set; }
}

/// <summary>Merchant settings the payment endpoints sign with.</summary>
public class PaySettings
{
    public string WeChatAppId { get; set; }
    public string WeChatPartnerId { get; set; }
    public string WeChatApiKey { get; set; }
    public string AliPayAppId { get; set; }
}

/// <summary>A payment order handed to WeChat or Alipay, kept until its notify callback arrives.</summary>
public class Trade
{
    public string OutTradeNo { get; set; }
    public string Channel { get; set; }
    public string NotifyUrl { get; set; }
    public Guid? UserId { get; set; }
    public decimal Amount { get; set; }
    public string Body { get; set; }
    public bool Done { get; set; }
}
