/*
 * Describes a map pin; nullable coordinates and TerminalId let a pin exist without a position or
 * terminal.
 */
namespace ralveRen.Models
{
    public class CustomPin
    {
        public string Title { get; set; }
        public string Describe { get; set; }
        public string Icon { get; set; }
        public double? Longitude { get; set; }
        public double? Latitude { get; set; }
        public int? TerminalId { get; set; }
    }
}
