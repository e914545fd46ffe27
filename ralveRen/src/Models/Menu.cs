/*
 * Describes a menu entry with a category, light and dark icons, a label, a link target and an
 * integer sort position.
 */
using System;
using System.ComponentModel;

namespace ralveRen.Models
{
    public class Menu
    {
        public Guid Id { get; set; }
        [DisplayName("类别")]
        public string Category { get; set; }
        [DisplayName("图标")]
        public string Icon { get; set; }
        [DisplayName("暗色图标")]
        public string DarkIcon { get; set; }
        [DisplayName("标签")]
        public string Label { get; set; }
        [DisplayName("链接")]
        public string Href { get; set; }
        /// <summary>
        /// Ordered is non-nullable, so an entry with no position set holds 0.
        /// </summary>
        [DisplayName("排序")]
        public int Ordered { get; set; }
        [DisplayName("备注")]
        public string Remark { get; set; }
    }
}
