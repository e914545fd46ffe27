/*
 * Data models for users, tasks, stores, product specs, task steps, per-user product entries and
 * summary statistics, mostly plain property bags whose DisplayName or Display attributes supply
 * labels and whose Column attributes fix money columns at decimal(18, 2). SuperTask and Shoping
 * also implement INotifyPropertyChanged, but only for the few properties routed through their
 * SetProperty helper, so bound views refresh just for those. Step implements IComparable so lists
 * of steps can be sorted by SearNo.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
namespace ralveRen.Models
{
    /// <summary>
    /// User account record; IsAdmin and RegTime are nullable, so readers must handle a missing
    /// value, while Integral and Balance use decimal to avoid binary rounding of amounts.
    /// </summary>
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

    }
    /// <summary>
    /// Task record; only Pickuper, Recipienter and Status raise PropertyChanged, so setting any
    /// other property, or editing the Steps list, refreshes no bound view.
    /// </summary>
    public class SuperTask : INotifyPropertyChanged
    {
        public Guid Id { get; set; }
        [DisplayName("任务代码")]
        public string Code { get; set; }
        [DisplayName("关联主体ID")]
        public Guid HostId { get; set; }
        [DisplayName("主体类型")]
        public string HostType { get; set; }
        [DisplayName("标题")]
        public string Caption { get; set; }
        [DisplayName("特别说明")]
        public string Special { get; set; }
        [DisplayName("分类")]
        public string Category { get; set; }
        [DisplayName("批次标识")]
        public string Batch { get; set; }
        [DisplayName("任务时限")]
        public string Limit { get; set; }
        /// <summary>
        /// Column(TypeName = "decimal(18, 2)") maps the amount to a database column of 18 digits
        /// with 2 after the point, and DataType.Currency only hints at formatting.
        /// </summary>
        [DisplayName("花费"), DataType(DataType.Currency), Column(TypeName = "decimal(18, 2)")]
        public decimal TotalFee { get; set; }
        [DisplayName("佣金"), DataType(DataType.Currency), Column(TypeName = "decimal(18, 2)")]
        public decimal Commission { get; set; }
        [DisplayName("佣金"), DataType(DataType.Currency), Column(TypeName = "decimal(18, 2)")]
        public decimal Principal { get; set; }
        [DisplayName("级别要求")]
        public string Level { get; set; }
        [DisplayName("封面")]
        public string Thumb { get; set; }
        [DisplayName("数量")]
        public int Count { get; set; }
        [DisplayName("剩余量")]
        public int Residue { get; set; }
        [DisplayName("联系电话")]
        public string Mobile { get; set; }
        /// <summary>
        /// Coordinates are nullable, so a task may carry no location; check HasValue before using
        /// them.
        /// </summary>
        [DisplayName("纬度")]
        public double? Latitude { get; set; }
        [DisplayName("经度")]
        public double? Longitude { get; set; }
        [DisplayName("描述")]
        public string Describe { get; set; }
        /// <summary>
        /// Backing field for Pickuper; assigning the field directly skips SetProperty and so raises
        /// no notification.
        /// </summary>
        public Address pickuper;
        public Address Pickuper
        {
            get { return pickuper; }
            set { SetProperty(ref pickuper, value); }
        }
        public Address recipienter;
        public Address Recipienter
        {
            get { return recipienter; }
            set { SetProperty(ref recipienter, value); }
        }
        public List<Step> Steps { get; set; }
        /// <summary>
        /// Backing field for Status; write through the Status property so listeners are notified.
        /// </summary>
        public string status;
        [DisplayName("状态")]
        public string Status
        {
            get { return status; }
            set { SetProperty(ref status, value); }
        }
        /// <summary>
        /// TimeLimit is nullable, unlike OverTime, a non-nullable DateTime that stays
        /// DateTime.MinValue when never assigned.
        /// </summary>
        [DisplayName("限时(分钟)")]
        public int? TimeLimit { get; set; }
        [DisplayName("超时标志")]
        public bool TimeOutFlag { get; set; }
        [DisplayName("支付方式")]
        public string Paymode { get; set; }
        [DisplayName("发布时间")]
        public DateTime PublishTime { get; set; }
        /// <summary>
        /// PayTime and OperTime are nullable and may be absent, whereas PublishTime is a value type
        /// and always holds some DateTime.
        /// </summary>
        [DisplayName("支付时间")]
        public DateTime? PayTime { get; set; }
        [DisplayName("审核时间")]
        public DateTime? OperTime { get; set; }
        [DisplayName("截止时间")]
        public DateTime OverTime { get; set; }
        /// <summary>
        /// Compares with EqualityComparer&lt;T&gt;.Default, so strings compare by value. Example:
        /// Status "A" set to "A" returns false with no event; set to "B" it stores the value, runs
        /// onChanged, then raises PropertyChanged("Status"), with the name filled in by
        /// CallerMemberName. Storing before notifying lets handlers read the new value.
        /// </summary>
        protected bool SetProperty<T>(ref T backingStore, T value, [System.Runtime.CompilerServices.CallerMemberName]string propertyName = "", Action onChanged = null)
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;
            backingStore = value;
            onChanged?.Invoke();
            OnPropertyChanged(propertyName);
            return true;
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copies the delegate to a local first, so a handler removed on another thread between the
        /// null check and the call cannot cause a null dereference; with no subscribers it does
        /// nothing.
        /// </summary>
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            var changed = PropertyChanged;
            if (changed == null)
                return;

            changed.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

    }
    /// <summary>
    /// Store record labelled with Display(Name) from DataAnnotations rather than DisplayName;
    /// Stars, IsStick and Distance are nullable and may be absent, while Heat, Times and Scores
    /// default to zero.
    /// </summary>
    public class Store
    {
        public Guid Id { get; set; }
        [Display(Name = "商家主图")]
        public string Thumb { get; set; }
        [Display(Name = "商家名称")]
        public string Name { get; set; }
        [Display(Name = "用户名")]
        public string UserName { get; set; }
        [Display(Name = "密码")]
        public string Password { get; set; }
        [Display(Name = "商家分类")]
        public string Category { get; set; }
        [Display(Name = "经营范围")]
        public string Business { get; set; }
        /// <summary>
        /// Money is this record's only decimal amount, kept at two decimal places by its Column
        /// attribute.
        /// </summary>
        [Display(Name = "资金"), DataType(DataType.Currency), Column(TypeName = "decimal(18, 2)")]
        public decimal Money { get; set; }
        [Display(Name = "所属区域")]
        public string Area { get; set; }
        [Display(Name = "商家地址")]
        public string Address { get; set; }
        [Display(Name = "联系电话")]
        public string Phone { get; set; }
        [Display(Name = "营业时间")]
        public string BusinessHours { get; set; }
        [Display(Name = "纬度")]
        public double Latitude { get; set; }
        [Display(Name = "经度")]
        public double Longitude { get; set; }
        [Display(Name = "详细介绍")]
        public string Details { get; set; }
        [Display(Name = "热度")]
        public int Heat { get; set; }
        [Display(Name = "评价星级")]
        public double? Stars { get; set; }
        [Display(Name = "评价次数")]
        public int Times { get; set; }
        [Display(Name = "总得分")]
        public long Scores { get; set; }
        [Display(Name = "状态")]
        public string Status { get; set; }
        [Display(Name = "审核理由")]
        public string Reson { get; set; }
        [Display(Name = "推荐人")]
        public string Referees { get; set; }
        [Display(Name = "是否推荐")]
        public bool? IsStick { get; set; }
        [Display(Name = "距离")]
        public double? Distance { get; set; }
        [Display(Name = "注册时间")]
        public DateTime RegTime { get; set; }
        [Display(Name = "备注")]
        public string Remark { get; set; }
    }
    /// <summary>
    /// Product specification record with three decimal prices, each stored at two decimal places,
    /// plus weight, count and stock figures; ProductId ties it to a product by Guid.
    /// </summary>
    public class Specs
    {
        public Guid Id { get; set; }

        [DisplayName("产品")]
        public Guid ProductId { get; set; }
        [DisplayName("主图")]
        public string Thumb { get; set; }
        [DisplayName("标签")]
        public string Lable { get; set; }
        [DisplayName("特点")]
        public string Special { get; set; }
        [DisplayName("重量")]
        public double Weight { get; set; }
        [DisplayName("成本价"), DataType(DataType.Currency), Column(TypeName = "decimal(18, 2)")]
        public decimal CostPrice { get; set; }
        [DisplayName("销售价"), DataType(DataType.Currency), Column(TypeName = "decimal(18, 2)")]
        public decimal SalePrice { get; set; }
        [DisplayName("市场价"), DataType(DataType.Currency), Column(TypeName = "decimal(18, 2)")]
        public decimal MarketPrice { get; set; }
        [DisplayName("数量")]
        public int Count { get; set; }
        [DisplayName("规格库存")]
        public int Stock { get; set; }
    }
    /// <summary>
    /// Task step made sortable through IComparable, so List&lt;Step&gt;.Sort() orders steps by
    /// SearNo; Albums holds its Photo items.
    /// </summary>
    public class Step : IComparable
    {
        public Guid Id { get; set; }
        public int SearNo { get; set; }
        public string Name { get; set; }
        public string Describe { get; set; }
        public ICollection<Photo> Albums { get; set; }
        public int CompareTo(object obj)
        {
            var that = obj as Step;
            // Example: SearNo 1 against 3 gives -1 and 3 against 1 gives 1, so sorting yields
            // ascending SearNo.
            return this.SearNo >= that.SearNo ? 1 : -1;
        }
    }
    /// <summary>
    /// Item record with user, product, merchant and price fields; only Count raises
    /// PropertyChanged, so a bound quantity refreshes while IsChecked and price changes do not
    /// notify.
    /// </summary>
    public class Shoping : INotifyPropertyChanged
    {
        public Guid Id { get; set; }
        [DisplayName("用户ID")]
        public Guid UserId { get; set; }
        [DisplayName("产品ID")]
        public Guid ProductId { get; set; }
        [DisplayName("所属商家")]
        public string Merchant { get; set; }
        [DisplayName("商品分类")]
        public string Category { get; set; }
        [DisplayName("商品主图")]
        public string Thumb { get; set; }
        [DisplayName("标题")]
        public string Caption { get; set; }
        [DisplayName("规格")]
        public string Specs { get; set; }
        [DisplayName("成本价"), DataType(DataType.Currency), Column(TypeName = "decimal(18, 2)")]
        public decimal CostPrice { get; set; }
        [DisplayName("销售价"), DataType(DataType.Currency), Column(TypeName = "decimal(18, 2)")]
        public decimal SalePrice { get; set; }
        [DisplayName("市场价"), DataType(DataType.Currency), Column(TypeName = "decimal(18, 2)")]
        public decimal MarketPrice { get; set; }
        /// <summary>
        /// Backing field for Count; assign through Count so listeners are notified.
        /// </summary>
        public int count;
        [DisplayName("数量")]
        public int Count
        {
            get { return count; }
            set { SetProperty(ref count, value); }
        }
        [DisplayName("重量")]
        public double Weight { get; set; }
        [DisplayName("是否选中")]
        public bool IsChecked { get; set; }
        /// <summary>
        /// Same change check as in SuperTask: setting Count from 2 to 2 returns false and raises
        /// nothing, while 2 to 3 stores the value and raises PropertyChanged("Count").
        /// </summary>
        protected bool SetProperty<T>(ref T backingStore, T value, [System.Runtime.CompilerServices.CallerMemberName]string propertyName = "", Action onChanged = null)
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;
            backingStore = value;
            onChanged?.Invoke();
            OnPropertyChanged(propertyName);
            return true;
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event on a local copy of the delegate and does nothing when no one has
        /// subscribed.
        /// </summary>
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            var changed = PropertyChanged;
            if (changed == null)
                return;

            changed.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

    }
    /// <summary>
    /// Summary counters: one decimal revenue total and three integer counts, all defaulting to
    /// zero.
    /// </summary>
    public class Statistic
    {
        public decimal TotalRevenue { get; set; }
        public int TotalInvit { get; set; }
        public int OrderCount { get; set; }
        public int TotalRealese { get; set; }
    }
}
