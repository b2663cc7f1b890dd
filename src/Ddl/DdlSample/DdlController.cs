/*
 * Answers a request for one dropdown's options. It resolves a data source type from configuration,
 * finds the configured key that follows the current one, and renders the GetDdl partial with the
 * model it builds.
 */
using System;
using System.Threading;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using System.Web.UI;
using Cyvevo.Models;

namespace Cyvevo.Controllers
{ 
    public class DdlController : Controller
    {

        /// <summary>
        /// Each distinct request is cached for 6000 seconds on the server and the client, so edits
        /// to the data files stay hidden until the cache expires.
        /// </summary>
        [OutputCache(Duration = 6000, VaryByParam = "*", Location=OutputCacheLocation.ServerAndClient)]
        public ActionResult Index(string DdlKeyConfig, int parentId, string ddlName, string key, string childIds)
        {

            Thread.Sleep(500);
            var typeName = WebConfigurationManager.AppSettings[key];
            var hasParent = Activator.CreateInstance(Type.GetType(typeName)) as IHasParent;
 
            //get childkey
            string childKey = null;
            if (!string.IsNullOrEmpty(childIds))
            {
                string[] keys = WebConfigurationManager.AppSettings[DdlKeyConfig].Split(',');
                // Stops before the last key, so a key that is last or absent leaves childKey null;
                // for the setting "A,B,C" and key "B", childKey becomes "C".
                for (int i = 0; i < keys.Length - 1; i++)
                {
                    if (keys[i] == key)
                    {
                        childKey = keys[i + 1];
                    }
                }
            }

            var model = DdlFormModel.CreateInstance(DdlKeyConfig, ddlName, hasParent, parentId, null, childIds, childKey);

            return PartialView("GetDdl",model);
        }

        
        public ActionResult CacheTest() 
        {
            return View("CacheTest");
        }

    }
}
