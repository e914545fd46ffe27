/*
 * Holds one advertisement record: its placement, target link, image, a sort position and view and
 * click counters, each with a Chinese display label.
 */
using System;
using System.ComponentModel;

namespace ralveRen.Models
{
    /// <summary>
    /// 广告
    /// </summary>
    public class Advert
    {
        public Guid Id { get; set; }
        [DisplayName("广告位置")]
        public string Seat { get; set; }
        [DisplayName("链接地址")]
        public string Href { get; set; }
        [DisplayName("广告图")]
        public string Thumb { get; set; }
        [DisplayName("排序")]
        public int? Ordered { get; set; }
        /// <summary>
        /// ViewCount, ClickCount and Ordered are nullable, so a record may carry no counts or
        /// position.
        /// </summary>
        [DisplayName("浏览量")]
        public int? ViewCount { get; set; }
        [DisplayName("点击数")]
        public int? ClickCount { get; set; }
        [DisplayName("导航对象")]
        public string Remark { get; set; }
    }
}
