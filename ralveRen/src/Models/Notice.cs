/*
 * Holds a notice shown at a named position (Seat), with its text, an optional link, a nullable
 * click counter and a remark.
 */
using System;
using System.ComponentModel;

namespace ralveRen.Models
{
    /// <summary>
    /// 广告公告
    /// </summary>
    public class Notice
    {
        public Guid Id { get; set; }
        [DisplayName("位置")]
        public string Seat { get; set; }//位置
        [DisplayName("公告内容")]
        public string Content { get; set; }
        [DisplayName("链接")]
        public string Link { get; set; }
        [DisplayName("点击数")]
        public int? ClickCount { get; set; }
        [DisplayName("备注")]
        public string Remark { get; set; }
    }
}
