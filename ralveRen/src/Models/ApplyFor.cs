using System;

namespace ralveRen.Models
{
    /// <summary>
    /// 申请体现记录
    /// </summary>
    public class ApplyFor
    {
        /// <summary>
        /// The money fields are decimal, so amounts such as 0.10 are held exactly.
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 申请编号
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 申请人
        /// </summary>
        public string RealName { get; set; }
        /// <summary>
        /// 申请人头像
        /// </summary>
        public string Avatar { get; set; }
        /// <summary>
        /// 开户行
        /// </summary>
        public string BankName { get; set; }
        /// <summary>
        /// 卡号
        /// </summary>
        public string CardNo { get; set; }
        /// <summary>
        /// 申请体现的金额
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// Cost is stored apart from Amount, and nothing here relates the two.
        /// </summary>
        public decimal Cost { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// ApplyTime is required while AcceptTime may be null, so an application can exist without
        /// an accept time.
        /// </summary>
        public DateTime ApplyTime { get; set; }
        public string Reason { get; set; }
        public DateTime? AcceptTime { get; set; }
    }
}
