/*
 * Flattened launch records that HomeController.Index builds and caches, each with window start and
 * finish as strings and pad coordinates as doubles.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Web;

namespace RocketLaunchDay2.Models
{
    public class simpleLaunchList
    {
        public List<simpleLaunch> launches { get; set; }
    }

    public class simpleLaunch
    {
        public int id { get; set; }
        public string name { get; set; }
        public string start { get; set; }
        public string finish { get; set; }
        public string description { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }
    }
}
