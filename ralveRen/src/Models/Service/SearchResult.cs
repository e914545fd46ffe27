/*
 * Data classes for a place-search result: id, title, contact and category fields, a
 * latitude/longitude point and administrative region details.
 */
using System;

namespace ralveRen.Models.Service
{
    public class SearchResult
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Address { get; set; }
        public string Tel { get; set; }
        public string Category { get; set; }
        public int Type { get; set; }
        public ShortLocation Location { get; set; }
        public Ad_info Ad_info { get; set; }
    }
    public class ShortLocation
    {
        public double Lat { get; set; }
        public double Lng { get; set; }
        public override string ToString()
        {
            // Formats with the current culture, e.g. Lat 31.2 and Lng 121.5 give "31.2,121.5".
            return this.Lat + "," + this.Lng;
        }
    }

    /// <summary>
    /// Holds the same coordinate pair as ShortLocation under longer property names.
    /// </summary>
    public class LatLng
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
    public class Ad_info
    {
        public int Adcode { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string District { get; set; }
    }

}
