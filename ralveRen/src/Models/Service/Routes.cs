/*
 * Route result data: a mode, integer distance and duration, and a flat array of polyline numbers.
 */
namespace ralveRen.Models.Service
{
    public class Routes
    {
        public string Mode { get; set; }
        public int Distance { get; set; }
        public int Duration { get; set; }
        public double[] Polyline { get; set; }
    }
}
