/*
 * Records one account settlement entry: user, source id, a mode string, an amount and the time.
 */
using System;
using System.ComponentModel;

namespace ralveRen.Models
{
    /// <summary>
    /// 账户结算记录
    /// </summary>
    public class Record
    {
        public Guid Id { get; set; }
        [DisplayName("用户ID")]
        public Guid? UserId { get; set; }
        [DisplayName("用户名称")]
        public string UserName { get; set; }
        [DisplayName("头像")]
        public string Thumb { get; set; }
        [DisplayName("源ID")]
        public Guid? SourceId { get; set; }
        [DisplayName("记录模式")]
        public string Mode { get; set; }
        [DisplayName("金额")]
        public decimal Amount { get; set; }
        [DisplayName("记录时间")]
        public DateTime? Time { get; set; }
    }
}
