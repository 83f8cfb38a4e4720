/*
 * Serves a student lookup page and two JSON endpoints backed by Istudent, which is bound to
 * Cstudent. getData returns every student whose Name equals User_Name. getDatabyId returns the
 * student found by primary key.
 */
using FypTry.Models;
using System.Web;
using System.Web.Mvc;
namespace FypTry.Controllers
{
    public class StudentController : Controller
    {

        Istudent obj;
        public StudentController(Istudent i) {
            this.obj = i;
        }
        
        
        public ActionResult GetStudents()
        {
            return View();
        }


        public JsonResult getData() {

            string n= Request["User_Name"];
            return Json(obj.studentInfobyName(n),JsonRequestBehavior.AllowGet);
        }

        public JsonResult getDatabyId() {
            string n = Request["Id"];
            
            return Json(obj.studentInfobyId(n), JsonRequestBehavior.AllowGet);
        }
    }
}
