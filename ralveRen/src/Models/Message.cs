using System;

namespace ralveRen.Models
{
    /// <summary>
    /// 私信信息
    /// </summary>
    public class Message
    {
        /// <summary>
        /// Both FromId and ToId are required Guids, so an unset sender or receiver reads as
        /// Guid.Empty.
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 头像图标
        /// </summary>
        public string Avatar { get; set; }
        /// <summary>
        /// 昵称
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 源头ID
        /// </summary>
        public Guid FromId { get; set; }
        /// <summary>
        /// 接收人ID
        /// </summary>
        public Guid ToId { get; set; }
        /// <summary>
        /// 动作
        /// </summary>
        public string Action { get; set; }
        /// <summary>
        /// 微留言
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 留言时间
        /// </summary>
        public string TimeStr { get; set; }
        /// <summary>
        /// 发布时间
        /// </summary>
        public DateTime PostTime { get; set; }
    }
}
