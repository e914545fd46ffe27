/*
 * Describes one order line with the product's id, thumbnail, category, merchant, caption, chosen
 * specs, three prices and a quantity.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ralveRen.Models
{

    /// <summary>
    /// 订单项
    /// </summary>
    public class OrderItem
    {
        public Guid Id { get; set; }
        [DisplayName("产品ID")]
        public Guid ProductId { get; set; }
        [DisplayName("主图")]
        public string Thumb { get; set; }
        [DisplayName("分类")]
        public string Category { get; set; }
        [DisplayName("所属商家")]
        public string Merchant { get; set; }
        [DisplayName("标题")]
        public string Caption { get; set; }
        [DisplayName("规格")]
        public string Specs { get; set; }
        /// <summary>
        /// Cost, discounted and market prices are kept separately, each stored as decimal(18, 2).
        /// </summary>
        [DisplayName("成本价")]
        [DataType(DataType.Currency)]
        [Column(TypeName = "decimal(18, 2)")]
        public decimal CostPrice { get; set; }
        [DisplayName("折后价")]
        [DataType(DataType.Currency)]
        [Column(TypeName = "decimal(18, 2)")]
        public decimal DisPrice { get; set; }
        [DisplayName("市场价")]
        [DataType(DataType.Currency)]
        [Column(TypeName = "decimal(18, 2)")]
        public decimal MarketPrice { get; set; }
        [DisplayName("数量")]
        public int Count { get; set; }
        /// <summary>
        /// OrderId is nullable, so an item can exist without belonging to an order; Order.Items
        /// holds the other side of the link.
        /// </summary>
        [DisplayName("订单ID")]
        public Guid? OrderId { get; set; }
    }
}
