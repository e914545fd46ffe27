using System;

namespace ralveRen.Models
{
    /// <summary>
    /// A bank card bound for withdrawals (api/Cards).
    /// </summary>
    public class Card
    {
        public Guid Id { get; set; }
        public Guid UserId { get; set; }
        /// <summary>Account holder's name.</summary>
        public string Account { get; set; }
        public string CardNo { get; set; }
        public string Bank { get; set; }
        public string Branch { get; set; }
        public DateTime BindDate { get; set; }
        public bool IsDefault { get; set; }
    }
}
