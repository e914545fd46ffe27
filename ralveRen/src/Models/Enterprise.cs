/*
 * Holds an enterprise certification request: identity and licence data, contact details, map
 * coordinates, submission time, whether and when it was validated, and the users linked to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ralveRen.Models
{
    /// <summary>
    /// 认证企业
    /// </summary>
    public class Enterprise
    {
        public Guid Id { get; set; }
        /// <summary>
        /// UserId is a string here, while the other models hold user ids as Guid, so values must be
        /// converted when they are compared.
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 企业Logo
        /// </summary>
        [DisplayName("标志")]
        public string Logo { get; set; }
        /// <summary>
        /// 统一信用代码
        /// </summary>
        [DisplayName("信用代码")]
        public string Code { get; set; }
        /// <summary>
        /// 企业分类
        /// </summary>
        [DisplayName("商家分类")]
        public string Category { get; set; }
        [DisplayName("公司名称")]
        public string Name { get; set; }
        [DisplayName("营业执照")]
        public string License { get; set; }
        [DisplayName("联系电话")]
        public string Phone { get; set; }
        [DisplayName("详细地址")]
        public string Address { get; set; }
        /// <summary>
        /// Latitude and Longitude are non-nullable doubles, so an unset position reads as 0, 0
        /// rather than as missing.
        /// </summary>
        [DisplayName("纬度")]
        public double Latitude { get; set; }
        [DisplayName("经度")]
        public double Longitude { get; set; }
        [DisplayName("详细介绍")]
        public string Describe { get; set; }
        [DisplayName("提交时间")]
        public DateTime SubmitTime { get; set; }
        [DisplayName("是否认证")]
        public bool IsValidate { get; set; }
        [DisplayName("认证时间")]
        public DateTime? ValiTime { get; set; }
        /// <summary>
        /// Users belonging to this enterprise; null unless something assigns or loads the
        /// collection.
        /// </summary>
        public ICollection<User> Users { get; set; }
    }
}
