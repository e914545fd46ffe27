/*
 * Plain data holder pairing an address string with a region.
 */
namespace ralveRen.Models.Service
{
    public class Geocoder
    {
        public string Address { get; set; }
        public string Region { get; set; }
    }
}
