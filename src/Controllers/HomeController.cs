/*
 * Handles the landing pages and teacher login. LoginCheck asks Ihome, which is bound to home, for
 * a redirect path. CheckUserName reports as JSON, over GET, whether a teacher with that key
 * exists.
 */
using FypTry.Models;
using System;
using System.Web;
using System.Web.Mvc;

namespace FypTry.Controllers
{
    public class HomeController : Controller
    {
        private Ihome obj;
        FypEntities db = new FypEntities();

        public HomeController (Ihome o) {
            this.obj = o;
        }
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Check() {
            return View();
        }

        [HttpPost]
        public ActionResult LoginCheck(Teacher tr1) {

            // VerifyLogin returns "../Teacher/Index" when the password matches and "../Home/Index"
            // otherwise; the user name is passed on as tid in both cases.
            return RedirectToAction(obj.VerifyLogin(tr1), new { tid = tr1.User_Name });

        }
        public ActionResult about()
        {
            return View();
        }

        public JsonResult CheckUserName() {
            string userName = Request["User_Name"];
            return Json(obj.checkName(userName), JsonRequestBehavior.AllowGet);
        }
    }
}
