/*
 * Holds a shop product: owning store, caption and selling points, category, weight, three prices,
 * stock and sales counters, display flags, state and its specs in Specses. Money fields use
 * decimal(18, 2).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ralveRen.Models
{
    public class Product
    {
        public Guid Id { get; set; }
        [DisplayName("商家ID")]
        public Guid StoreId { get; set; }
        [DisplayName("所属商家")]
        public string Store { get; set; }
        [DisplayName("标题")]
        public string Caption { get; set; }
        [DisplayName("卖点")]
        public string SellPoint { get; set; }
        [DisplayName("标签")]
        public string Labels { get; set; }
        [DisplayName("主图")]
        public string Thumb { get; set; }
        [DisplayName("分类")]
        public string Category { get; set; }
        /// <summary>
        /// Weight is a double here but an int on Order, so building an order's total weight needs a
        /// conversion.
        /// </summary>
        [DisplayName("重量")]
        public double Weight { get; set; }
        [DisplayName("成本价")]
        [DataType(DataType.Currency)]
        [Column(TypeName = "decimal(18, 2)")]
        public decimal CostPrice { get; set; }
        [DisplayName("销售价")]
        [DataType(DataType.Currency)]
        [Column(TypeName = "decimal(18, 2)")]
        public decimal SalePrice { get; set; }
        /// <summary>
        /// MarketPrice is nullable, unlike CostPrice and SalePrice; OrderItem.MarketPrice is a
        /// plain decimal, so a null here needs handling before it is assigned there.
        /// </summary>
        [DisplayName("市场价")]
        [DataType(DataType.Currency)]
        [Column(TypeName = "decimal(18, 2)")]
        public decimal? MarketPrice { get; set; }
        [DisplayName("库存")]
        public int Stock { get; set; }
        [DisplayName("销量")]
        public int? Sales { get; set; }
        [DisplayName("点赞")]
        public int? Up { get; set; }
        [DisplayName("浏览量")]
        public int ViewCount { get; set; }
        /// <summary>
        /// Count is labelled as a shopping-cart count and is kept apart from Stock and Sales.
        /// </summary>
        [DisplayName("购物车计数")]
        public int Count { get; set; }
        [DisplayName("商品详情")]
        public string Details { get; set; }
        [DisplayName("是否在售")]
        public bool IsSaling { get; set; }
        [DisplayName("是否推荐")]
        public bool IsStick { get; set; }
        [DisplayName("状态")]
        public string State { get; set; }
        /// <summary>
        /// Specs entries for this product; null unless assigned or loaded.
        /// </summary>
        public ICollection<Specs> Specses { get; set; }
    }
}
