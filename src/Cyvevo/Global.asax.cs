/*
 * Registers URL routes at application start; routes are tried in order, so specific patterns come
 * before the generic controller/action/id route.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.Routing;
using System.Web.Mvc;

namespace Cyvevo
{
    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            // Requests for .axd handlers and for any favicon.ico path are excluded from routing
            // and go to their normal handlers.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");


            routes.IgnoreRoute("{*favicon}", new { favicon = @"(.*/)?favicon.ico(/.*)?" });

            // URLs such as Ddl/cfg/3/City/key reach DdlController.Index, with childIds defaulting
            // to empty when the last segment is left out.
            routes.MapRoute(
                "Ddl", // Route name
                "Ddl/{DdlKeyConfig}/{parentId}/{ddlName}/{key}/{childIds}", // URL with parameters
                new 
                { 
                    controller = "Ddl", 
                    action = "Index", 
                    childIds = ""
                }  // Parameter defaults
            );

            // Must come before Default, which would otherwise read CacheTest as a controller name
            // with action Index.
            routes.MapRoute(
                "CacheTest", // Route name
                "CacheTest", // URL with parameters               
                new { controller = "Ddl", action = "CacheTest" }  // Parameter defaults
            );

            routes.MapRoute(
                "Default", // Route name
                "{controller}/{action}/{id}", // URL with parameters
                new { controller = "Home", action = "Index", id = "" }  // Parameter defaults
            );

        }

        protected void Application_Start()
        {
            RegisterRoutes(RouteTable.Routes);
        }
    }
}
