/*
 * Drives final-exam marking. FinalMarks lists a teacher's courses, and Updatefinalmarks lists the
 * ExamMarks rows for the class named in the request. submitMarks writes one student's final mark
 * through IfinalExam, then returns to FinalMarks with the same teacher id.
 */
using FypTry.Models;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace FypTry.Controllers
{
    public class FinalExamController : Controller
    {

        private IfinalExam obj;
        FypEntities db = new FypEntities();
        public FinalExamController (IfinalExam o)
        {
            obj = o;
        }

        public ActionResult FinalMarks(string Tid)
        {

            return View(obj.classselection(Tid));
        }


        public ActionResult Updatefinalmarks() {

            string name = Request["class_id"];
            // The form field is class_id, but it is compared with Class_Name.
            var q= db.ExamMarks.Where(x => x.Class_Name == name);
            return View(q.ToList());
        }

        [HttpPost]
        public ActionResult submitMarks() {
            if (ModelState.IsValid ) {

                string marks = Request["mark_obtained"];
                string id = Request["Sid"];
                // int.Parse throws if the field is missing or is not a whole number, for example
                // "30.5".
                int MarkInt = int.Parse(marks);
                obj.submit(id, MarkInt, Request["Cid"]);
                // Tid is passed along so that FinalMarks can list the same teacher's courses
                // again.
                return RedirectToAction("../FinalExam/FinalMarks", new { Tid = Request["Tid"] });
            }

            return View();
        }
    }
}
