/*
 * Serves the quiz marks pages: ClassSelection uses Iquiz to list the courses whose Tname equals
 * Tid, and the other actions render views with no model.
 */
using FypTry.Models;
using System.Web;
using System.Web.Mvc;

namespace FypTry.Controllers
{
    public class QuizesController : Controller
    {
        private Iquiz obj;
        public QuizesController(Iquiz o) {
            obj = o; 
        }
        public ActionResult ClassSelection(string Tid)
        {
            return View(obj.classselection(Tid));
        }
        public ActionResult QuizMarks()
        {
            return View();
        }
        public ActionResult updateQuizMarks() {
            return View();
        }
    }
}
