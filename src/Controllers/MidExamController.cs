/*
 * Drives mid-exam marking. MidMarks lists a teacher's courses, and UPdateMidMarks lists the
 * ExamMarks rows for a class. submitMarks, which accepts any HTTP verb, writes one student's mid
 * mark through ImidExam and returns to MidMarks.
 */
using FypTry.Models;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace FypTry.Controllers
{
    public class MidExamController : Controller
    {
        FypEntities db = new FypEntities();

        private ImidExam obj;

        public MidExamController(ImidExam o) {
            obj = o;
        }

        public ActionResult MidMarks(string Tid)
        {

            return View(obj.classselection(Tid));
        }

        public ActionResult UPdateMidMarks() {
            string name = Request["class_id"];
            // The class_id field is matched against Class_Name, and ToList runs the query before
            // the view renders.
            var q = db.ExamMarks.Where(x => x.Class_Name == name);
            return View(q.ToList());
        }

        public ActionResult submitMarks() {
            if (ModelState.IsValid) {
                string marks = Request["mark_obtained"];
                string id = Request["Sid"];
                // This throws for a missing or non-integer mark, for example an empty field.
                int MarkInt = int.Parse(marks);
                obj.submit(id, MarkInt, Request["Cid"]);
                return RedirectToAction("../MidExam/MidMarks", new { Tid = Request["Tid"] });
            }

            // When ModelState is invalid, this redirects to the about page instead of redisplaying
            // the form.
            return RedirectToAction("../Home/about");
        }
    }
}
