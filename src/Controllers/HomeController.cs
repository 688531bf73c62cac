/*
 * Fetches upcoming launches from a launch-data web service and renders them as MVC pages. Index is
 * the action that fills the shared cache. It downloads the list, requests each launch's details
 * one by one, flattens them into simpleLaunch records and stores the result in the static models
 * field. That field is shared by every request and user. The other actions read that cache and
 * redirect to Index while it is still null. RocketPage renders without a model, and getRocketID
 * looks up one cached launch by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Mvc;

using Newtonsoft.Json;

using RocketLaunchDay2.Models;

namespace RocketLaunchDay2.Controllers
{
    public class HomeController : Controller
    {
        //get all the launches as an object
        public static simpleLaunchList models = new simpleLaunchList();
        /// <summary>
        /// Read once when the class is first initialized, so changing LAUNCH_LIBRARY_URL afterwards
        /// has no effect until the application restarts.
        /// </summary>
        static string url = Environment.GetEnvironmentVariable("LAUNCH_LIBRARY_URL") ?? "https://launchlibrary.net/1.4/launch";



        public ActionResult Index()
        {
            WebClient listWeb = new WebClient();
            // Only the list request carries next=10; the detail requests below use fresh clients
            // without this query string.
            listWeb.QueryString.Add("next", "10");
            RootObject root = JsonConvert.DeserializeObject<RootObject>(listWeb.DownloadString(url)); //get the root
            List<Launch> details = new List<Launch>(); //create Launch list
            foreach (Launch next in root.launches)
            {
                WebClient getWeb = new WebClient();
                // One extra request per listed launch, to url plus "/" plus the id (e.g. id 1234
                // gives ".../launch/1234"); every launch in each detail response is appended.
                var detailRoot = JsonConvert.DeserializeObject<RootObject>(getWeb.DownloadString(url + "/" + next.id)); //get the root page
                foreach (Launch detail in detailRoot.launches)
                {
                    details.Add(detail);
                }
            }
            //begin work on the model
            List<simpleLaunch> launches = new List<simpleLaunch>();
            foreach (Launch detail in details)
            {
                simpleLaunch launch = new simpleLaunch();
                launch.id = detail.id;
                launch.name = detail.name;
                launch.start = detail.windowstart;
                launch.finish = detail.windowend;
                // With no missions, description is left null.
                if (detail.missions != null && detail.missions.Count() > 0)
                {
                    launch.description = detail.missions.First().description;
                }
                // Launches with no pad coordinates are dropped entirely, so the cached list can be
                // shorter than the details fetched, or empty.
                if (detail.location != null && detail.location.pads != null && detail.location.pads.Count != 0)
                {
                    launch.latitude = detail.location.pads.First().latitude;
                    launch.longitude = detail.location.pads.First().longitude;
                    launches.Add(launch);
                }
            }
            // Replaces the cached list for all users; later requests to other actions see this
            // result.
            models.launches = launches;
            // An empty list yields a new simpleLaunch with default values, so the view never
            // receives a null model.
            return View("~/Views/Home/Index.cshtml", models.launches.FirstOrDefault() ?? new simpleLaunch());
        }

        //return the about us page
        public ActionResult AboutUs()
        {
            // A null list means Index has not run yet; an empty list still renders.
            if (models.launches == null)
            {
                return this.RedirectToAction("Index");
            }
            //return a view of the about us.
            //send over the model with information.
            return View("~/Views/Home/aboutus.cshtml", models.launches.FirstOrDefault() ?? new simpleLaunch());
        }

        public ActionResult DidYouknow()
        {
            if (models.launches == null)
            {
                return this.RedirectToAction("Index");
            }
            return View("~/Views/Home/DidYouKnow.cshtml", models.launches.FirstOrDefault() ?? new simpleLaunch());
        }
        public ActionResult Map()
        {
            if (models.launches == null)
            {
                return this.RedirectToAction("Index");
            }
            return View("~/Views/Home/Map.cshtml", models.launches);
        }

        public ActionResult RocketPage()
        {
            return View("~/Views/Home/RocketPage.cshtml");
        }


        /// <summary>
        /// When no cached launch has a matching id, the view gets a blank simpleLaunch whose id is
        /// 0.
        /// </summary>
        public ActionResult getRocketID(int id)
        {
            
            simpleLaunch model = new simpleLaunch();
            if (models.launches == null)
            {
                return this.RedirectToAction("Index");
            } else
            {
                foreach (simpleLaunch lmodel in models.launches) //traverse list to get proper ID
                {
                    if (lmodel.id == id)
                    {
                        model = lmodel;
                        break;
                    }
                }
                return View("~/Views/Home/RocketPage.cshtml", model);
            }
        }

        public class ID
        {
            public int id { get; set; }
        }
    }
}
