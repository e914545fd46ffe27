/*
 * Holds one shop order: buyer, store, money totals, shipping and payment details, a timestamp for
 * each stage and the ordered line items in Items. Monetary fields are stored as decimal(18, 2).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ralveRen.Models
{
    /// <summary>
    /// 商品订单信息
    /// </summary>
    public class Order
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Labelled OpenId for display, but the value is a Guid user id.
        /// </summary>
        [DisplayName("OpenId")]
        public Guid UserId { get; set; }
        [DisplayName("订单编号")]
        public string Code { get; set; }
        [DisplayName("昵称")]
        public string NickName { get; set; }
        [DisplayName("用户头像")]
        public string Thumb { get; set; }
        [DisplayName("订单状态")]
        public string Status { get; set; }
        [DisplayName("店铺")]
        public string Store { get; set; }
        public Guid? StoreId { get; set; }
        [DisplayName("订单总额")]
        [DataType(DataType.Currency)]
        [Column(TypeName = "decimal(18, 2)")]
        public decimal TotalFee { get; set; }
        /// <summary>
        /// Weight is an int here, while Product.Weight is a double, so a total built from product
        /// weights has to be converted.
        /// </summary>
        [DisplayName("总重量")]
        public int Weight { get; set; }
        [DisplayName("快递费")]
        [DataType(DataType.Currency)]
        [Column(TypeName = "decimal(18, 2)")]
        public decimal ExpressFee { get; set; }
        [DisplayName("支付方式")]
        public string Paymode { get; set; }
        /// <summary>
        /// Only OrderTime is required; the pay, delivery, apply and finish times are nullable and
        /// may hold no value.
        /// </summary>
        [DisplayName("支付时间")]
        public DateTime? PayTime { get; set; }
        [DisplayName("下单时间")]
        public DateTime OrderTime { get; set; }
        [DisplayName("发货时间")]
        public DateTime? DeliveryTime { get; set; }
        [DisplayName("申请时间")]
        public DateTime? ApplayTime { get; set; }
        [DisplayName("结束时间")]
        public DateTime? FinishTime { get; set; }
        [DisplayName("收货地址")]
        public string Address { get; set; }
        [DisplayName("二维码")]
        public string QrCode { get; set; }
        [DisplayName("折扣信息")]
        public string Discount { get; set; }
        [DisplayName("快递信息")]
        public string Express { get; set; }
        [DisplayName("备注")]
        public string Remark { get; set; }
        /// <summary>
        /// Line items of the order, each linking back through its nullable OrderId; null unless
        /// assigned or loaded.
        /// </summary>
        public ICollection<OrderItem> Items { get; set; }
    }
}
