/*
 * Plain data classes shaped like a JSON document holding a launches array, where each launch
 * carries a name, a time window, located pads with coordinates, and missions with descriptions.
 */
using System.Collections.Generic;

namespace RocketLaunchDay2.Models
{
    public class RootObject
    {
        /// <summary>
        /// No list here is initialized, so each stays null until assigned.
        /// </summary>
        public List<Launch> launches { get; set; }
    }

    public class Launch
    {
        public int id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// The window bounds are kept as raw strings, so binding does no date parsing or
        /// validation.
        /// </summary>
        public string windowstart { get; set; }
        public string windowend { get; set; }
        public Location location { get; set; }
        public List<Mission> missions { get; set; }
    }

    public class Location
    {
        public List<Pad> pads { get; set; }
    }

    public class Pad
    {
        public double latitude { get; set; }
        public double longitude { get; set; }
    }

    public class Mission
    {
        public string description { get; set; }
    }
}
