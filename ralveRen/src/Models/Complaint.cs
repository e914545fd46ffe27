using System;

namespace ralveRen.Models
{
    /// <summary>
    /// 用户投诉记录
    /// </summary>
    public class Complaint
    {
        /// <summary>
        /// Only ApplyTime is required. Opinion and VerfyTime may be unset, and Status is free text
        /// with no fixed states.
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 投诉说明
        /// </summary>
        public string Describe { get; set; }
        /// <summary>
        /// 审核意见
        /// </summary>
        public string Opinion { get; set; }
        /// <summary>
        /// 投诉状态
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// 申请时间
        /// </summary>
        public DateTime ApplyTime { get; set; }
        /// <summary>
        /// 审核时间
        /// </summary>
        public DateTime? VerfyTime { get; set; }
    }
}
