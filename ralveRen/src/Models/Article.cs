/*
 * Holds an article with titles, category, author, media links, abstract and body, publish and
 * update times, reader feedback counters and status flags; DisplayName attributes give each field
 * its Chinese label.
 */
using System;
using System.ComponentModel;

namespace ralveRen.Models
{
    /// <summary>
    /// 文章
    /// </summary>
    public class Article
    {
        public Guid Id { get; set; }
        [DisplayName("文章标题")]
        public string Title { get; set; }
        [DisplayName("副标题")]
        public string Subtitle { get; set; }
        [DisplayName("分类")]
        public string Category { get; set; }
        [DisplayName("作者")]
        public string Author { get; set; }
        [DisplayName("搜索优化")]
        public string SEO { get; set; }
        [DisplayName("样式图")]
        public string Thumb { get; set; }
        [DisplayName("视频")]
        public string VLink { get; set; }
        [DisplayName("摘要")]
        public string Abstract { get; set; }
        [DisplayName("详细介绍")]
        public string Details { get; set; }
        [DisplayName("发布时间")]
        public DateTime PublishTime { get; set; }
        /// <summary>
        /// Nullable, unlike PublishTime, so an article can have no update time recorded.
        /// </summary>
        [DisplayName("更新时间")]
        public DateTime? UpdateTime { get; set; }
        [DisplayName("是否可用")]
        public bool Enable { get; set; }
        /// <summary>
        /// ViewCount is a plain int that defaults to 0, while Love and Dislike below are nullable
        /// and may hold no value at all.
        /// </summary>
        [DisplayName("浏览次数")]
        public int ViewCount { get; set; }
        [DisplayName("喜欢")]
        public int? Love { get; set; }
        [DisplayName("不喜欢")]
        public int? Dislike { get; set; }
        [DisplayName("状态")]
        public string Status { get; set; }
        /// <summary>
        /// IsStick and IsAdvert are separate flags, so one article can be both recommended and
        /// marked as an advert.
        /// </summary>
        [DisplayName("是否推荐")]
        public bool IsStick { get; set; }
        [DisplayName("是否广告")]
        public bool IsAdvert { get; set; }
        [DisplayName("备注")]
        public string Remark { get; set; }
    }
}
