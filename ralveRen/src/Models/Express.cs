/*
 * Defines a shipping option priced by a first-weight fee plus a continued-weight fee, with a flag
 * marking the default option.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ralveRen.Models
{
    public class Express
    {
        public Guid ID { get; set; }
        [DisplayName("名称")]
        public String Name { get; set; }
        /// <summary>
        /// Column(TypeName) stores the amount as decimal(18, 2), so the database keeps two decimal
        /// places.
        /// </summary>
        [DisplayName("首重价格")]
        [DataType(DataType.Currency)]
        [Column(TypeName = "decimal(18, 2)")]
        public decimal FirstHeavy { get; set; }
        [DisplayName("续重价格")]
        [DataType(DataType.Currency)]
        [Column(TypeName = "decimal(18, 2)")]
        public decimal Continued { get; set; }
        [DisplayName("是否默认")]
        public Boolean IsDefault { get; set; }
        [DisplayName("备注")]
        public String Remark { get; set; }
    }
}
