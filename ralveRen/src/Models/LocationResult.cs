/*
 * Pairs a Xamarin.Essentials Location with a message string about the lookup.
 */
using System;
using Xamarin.Essentials;

namespace ralveRen.Models
{
    public class LocationResult
    {
        public Location Location { get; set; }
        public String Message { get; set; }
    }
}
