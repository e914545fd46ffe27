/*
 * Stores one piece of user feedback: sender, category, caption, description, a contact string,
 * submission time and a remark.
 */
using System;

namespace ralveRen.Models
{
    /// <summary>
    /// 反馈建议
    /// </summary>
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
}
