using Newtonsoft.Json;
using System.Collections.Generic;
using System.Web;

namespace RocketLaunchDay2.Models
{
    public class simpleLaunchList
    {
        public List<simpleLaunch> launches { get; set; }
    }
}
