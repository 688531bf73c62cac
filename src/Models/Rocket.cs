/*
 * Holds rocket data as settable properties, with agencies and info URLs kept as untyped object
 * lists and image sizes as integers.
 */
using System.Collections.Generic;
using System.Web;

namespace RocketLaunchDay2.Models
{
    public class Rocket
    {
        public int id { get; set; }
        public string name { get; set; }
        public string configuration { get; set; }
        public string familyname { get; set; }
        public List<object> agencies { get; set; }
        public string wikiURL { get; set; }
        public List<object> infoURLs { get; set; }
        public string imageURL { get; set; }
        public List<int> imageSizes { get; set; }
    }
}
