/*
 * Describes one node of a category tree: Code identifies the node and Superior holds the code of
 * its parent, so parent links use codes rather than the Guid Id.
 */
using System;
using System.ComponentModel;

namespace ralveRen.Models
{
    /// <summary>
    /// 分类
    /// </summary>
    public class Category
    {
        public Guid Id { get; set; }
        [DisplayName("编码")]
        public string Code { get; set; }
        [DisplayName("上级编码")]
        public string Superior { get; set; }
        [DisplayName("分类名称")]
        public string Text { get; set; }
        [DisplayName("图片")]
        public string Thumb { get; set; }
        [DisplayName("描述")]
        public string Describe { get; set; }
        [DisplayName("备注")]
        public string Remark { get; set; }
    }
}
