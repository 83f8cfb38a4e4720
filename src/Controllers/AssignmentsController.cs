/*
 * Serves the assignment marks page and its update page, each rendering its default view with no
 * model.
 */
using FypTry.Models;
using System.Web;
using System.Web.Mvc;

namespace FypTry.Controllers
{
    public class AssignmentsController : Controller
    {
        private Ihome obj;
        /// <summary>
        /// The container supplies the class bound to Ihome, which is home.
        /// </summary>
        public AssignmentsController(Ihome o) {
            obj = o;
        }
        public ActionResult AssignmentMarks()
        {
            return View();
        }
        public ActionResult updateAssignmentMarks() {
            return View();
        }
    }
}
