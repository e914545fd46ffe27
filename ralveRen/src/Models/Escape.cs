using System;

namespace ralveRen.Models
{
    /// <summary>
    /// 放鸽子记录
    /// </summary>
    class Escape
    {
        /// <summary>
        /// Declared without an access modifier, this class is internal to the assembly.
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 操作人ID
        /// </summary>
        public Guid SelfId { get; set; }
        /// <summary>
        /// 被操作人
        /// </summary>
        public Guid EscId { get; set; }
        public DateTime OpTime { get; set; }
    }
}
