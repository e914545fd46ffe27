/*
 * Links one image to a host record, with Code giving its slot among the header images as described
 * below.
 */
using System;

namespace ralveRen.Models
{
    /// <summary>
    /// 名片封面图
    /// </summary>
    public class Photo
    {
        public Guid Id { get; set; }
        public Guid HostId { get; set; }

        /// <summary>
        /// 照片类型（1：头图，2：头图中从上到下第1张图，3：头图中从上到下第2张图）
        /// </summary>
        public int Code { get; set; }
        public string Link { get; set; }
    }
}
