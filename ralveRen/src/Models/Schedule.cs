/*
 * Tracks one user's take-up of a task: who took it, the task's caption and thumbnail, the reward,
 * review status and opinion, stage times and an attached complaint.
 */
using System;
using System.ComponentModel;

namespace ralveRen.Models
{
    /// <summary>
    /// 赚钱记录表
    /// </summary>
    public class Schedule
    {
        public Guid Id { get; set; }
        [DisplayName("用户ID")]
        public Guid UserId { get; set; }
        [DisplayName("头像")]
        public string Avatar { get; set; }
        [DisplayName("接单人")]
        public string UserName { get; set; }
        [DisplayName("任务ID")]
        public Guid TaskId { get; set; }
        [DisplayName("标题")]
        public string Caption { get; set; }
        [DisplayName("封面图")]
        public string Thumb { get; set; }
        /// <summary>
        /// 任务完成奖励积分
        /// </summary>
        [DisplayName("积分")]
        public decimal Earning { get; set; }//赏金
        /// <summary>
        /// 任务状态
        /// </summary>
        [DisplayName("任务状态")]
        public string Status { get; set; }
        /// <summary>
        /// 审核意见
        /// </summary>
        [DisplayName("审核意见")]
        public string Opinion { get; set; }
        /// <summary>
        /// TakeTime is required; SubmitTime, FinishTime and RollTime are nullable and may hold no
        /// value.
        /// </summary>
        [DisplayName("接手时间")]
        public DateTime TakeTime { get; set; }
        [DisplayName("提交时间")]
        public DateTime? SubmitTime { get; set; }
        [DisplayName("完成时间")]
        public DateTime? FinishTime { get; set; }
        /// <summary>
        /// RollTime shares the display label of FinishTime, so views that show DisplayName labels
        /// list two fields with the same name.
        /// </summary>
        [DisplayName("完成时间")]
        public DateTime? RollTime { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [DisplayName("备注")]
        public string Remark { get; set; }
        /// <summary>
        /// Navigation to a Complaint record; null when none is attached or loaded.
        /// </summary>
        public Complaint Complaint { get; set; }
    }
}
