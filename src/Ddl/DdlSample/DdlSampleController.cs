/*
 * Renders the sample page with a form model that a new repository builds for each request.
 */
using System;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using System.Web.UI;
using Cyvevo.Models;

namespace Cyvevo.Controllers
{ 
    public class DdlSampleController : Controller
    {

        public ActionResult Index() 
        {
            IDdlSampleRepository repository = new DdlSampleRepository();
            return View(repository.GetInfo());
        }

    }
}
