/*
 * Records that a user (UserId) follows another record (HostId), storing that record's category,
 * thumbnail, caption and description with the time of the follow.
 */
using System;

namespace ralveRen.Models
{
    /// <summary>
    /// 专注记录
    /// </summary>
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
}
