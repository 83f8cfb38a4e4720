/*
 * Serves the presentation marks pages: ClassSelection lists the teacher's courses through
 * Ipresentation, and the two marks pages render their default views with no model.
 */
using FypTry.Models;
using System.Web;
using System.Web.Mvc;

namespace FypTry.Controllers
{
    public class PresentationsController : Controller
    {
        private Ipresentation obj;
        public PresentationsController(Ipresentation o) {
            obj = o;
        }
        public ActionResult ClassSelection(string Tid)
        {
            return View(obj.classselection(Tid));
        }
        public ActionResult PresentationMarks()
        {
            return View();
        }
        public ActionResult updatePresentationMarks() {
            return View();
        }
    }
}
