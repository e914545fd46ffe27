using System;

namespace ralveRen.Models
{
    /// <summary>
    /// A saved contact address (api/Addresses). Latitude and Longitude stay null until a place is
    /// picked, which ContactViewModel checks before sending the address back.
    /// </summary>
    public class Address
    {
        public Guid Id { get; set; }
        public Guid UserId { get; set; }
        /// <summary>Place name, from the picked POI.</summary>
        public string Name { get; set; }
        public string Contact { get; set; }
        public string Mobile { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string County { get; set; }
        public string Detailed { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public bool IsDefault { get; set; }
    }
}
