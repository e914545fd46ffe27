namespace ralveRen.Models
{
    /// <summary>
    /// Administrative parts of a reverse-geocoded place (AMap regeocode.addressComponent, Tencent
    /// result.address_component). Address is filled by SearchPoi.Geocode from formatted_address.
    /// </summary>
    public class AddressComponent
    {
        public string Province { get; set; }
        public string City { get; set; }
        public string District { get; set; }
        public string Address { get; set; }
    }
}
