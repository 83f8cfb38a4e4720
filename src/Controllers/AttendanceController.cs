/*
 * Lists a teacher's courses for attendance using the IAttendance service, which is bound to Attnd.
 */
using FypTry.Models;
using System.Web;
using System.Web.Mvc;

namespace FypTry.Controllers
{
    public class AttendanceController : Controller
    {
        private IAttendance obj;
        public AttendanceController (IAttendance o) {
            obj = o;
       }
        FypEntities db = new FypEntities();
        public ActionResult ForAttendance(string Tid)
        {
           // Tid is matched against TeachingCourse.Tname, and the query runs only when the view
           // enumerates it.
           return View(obj.classselection(Tid));
        }
        public ActionResult Mark_Attendance()
        {
          return View();
        }
    }

}
