using System;

namespace ralveRen.Models
{
    /// <summary>
    /// 分成比例
    /// </summary>
    public class Rule
    {
        public Guid Id { get; set; }
        /// <summary>
        /// 分配方式
        /// </summary>
        public string Flag { get; set; }
        /// <summary>
        /// 平台利润
        /// </summary>
        public decimal Lines { get; set; }
        /// <summary>
        /// 被分成的人（含业务员比例、平台管理员比例、旁线奖励比）
        /// </summary>
        public double Rate { get; set; }
        /// <summary>
        /// 详情介绍
        /// </summary>
        public string Remark { get; set; }
    }
}
