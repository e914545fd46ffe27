/*
 * Records a user's bookmark of a host record, keeping its thumbnail, title, author and the time it
 * was added.
 */
using System;

namespace ralveRen.Models
{
    public class Favorite
    {
        public Guid Id { get; set; }
        public Guid HostId { get; set; }
        public Guid UserId { get; set; }
        public string Thumb { get; set; }
        public string Title { get; set; }
        public string Author { get; set; }
        public DateTime AddTime { get; set; }
    }
}
