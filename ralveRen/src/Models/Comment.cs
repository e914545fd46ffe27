/*
 * Stores one comment on the record named by HostId, with the commenter's avatar and name, a star
 * rating, a Down count, the text and the post time.
 */
using System;

namespace ralveRen.Models
{
    /// <summary>
    /// 评论记录
    /// </summary>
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
}
