/*
 * Serves the pages for other marks: ClassSelection lists the courses whose Tname equals Tid, using
 * Iothers, and the other actions render empty views.
 */
using FypTry.Models;
using System.Web;
using System.Web.Mvc;

namespace FypTry.Controllers
{
    public class OthersController : Controller
    {
        private Iothers obj;
        public OthersController(Iothers o) {
            obj = o;
        }
        public ActionResult ClassSelection(string Tid)
        {
            return View(obj.classselection(Tid));
        }
        public ActionResult OtherMarks()
        {
            return View();
        }
        public ActionResult updateothermarks() {
            return View();
        }
    }
}
