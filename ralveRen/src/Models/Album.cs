/*
 * Describes one album image tied to another record through HostId, with its file extension, SEO
 * text and link.
 */
using System;

namespace ralveRen.Models
{
    /// <summary>
    /// 专辑图片
    /// </summary>
    public class Album
    {
        public Guid Id { get; set; }
        public Guid HostId { get; set; }
        public string Extention { get; set; }
        public string Seo { get; set; }
        public string Link { get; set; }
    }
}
