using System.Text.Json;

namespace ralveRen.Utility
{
    /// <summary>
    /// One place of an AMap place search (pois[]). Location is "longitude,latitude".
    /// </summary>
    public class Poi
    {
        public string Name { get; set; }
        public string Location { get; set; }
        /// <summary>Province name.</summary>
        public string Pname { get; set; }
        public string Cityname { get; set; }
        /// <summary>District name.</summary>
        public string Adname { get; set; }
        /// <summary>
        /// AMap sends the street address as a string, or [] when there is none, so it is kept as
        /// the JSON element; ToString gives the text.
        /// </summary>
        public JsonElement Address { get; set; }
    }
}
