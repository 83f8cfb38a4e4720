/*
 * Shows teacher pages and handles profile updates. EditProfile loads a teacher's profile through
 * Iteacher, which is bound to Tech. update saves the uploaded picture under ~/Images, named after
 * the submitted name. It then passes a Teacher holding tid, the name, the email and the picture
 * path to Iteacher.save, and redirects to Index.
 */
using FypTry.Models;
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;

namespace FypTry.Controllers
{
    public class TeacherController : Controller
    {
        private Iteacher obj;
        
        public TeacherController(Iteacher o) {
            this.obj = o;
           
        }

        public ActionResult Index()
        {
         
            return View();
        }

        public ActionResult Course_Routine() {
            return View();
        }

        public ActionResult EditProfile(string tid) {
            return View(obj.profile(tid));
        }

        [HttpPost]
        public ActionResult update(string tid) {

           
            if (ModelState.IsValid)
            {
                string name = Request["Tname"];
                string email = Request["mail"];
            HttpPostedFileBase f = Request.Files["userImage"];

            // If the form has no userImage file, f is null and this line throws.
            string pic = f.FileName;
            
            string[] words = pic.Split('.');
            // The extension is the text after the last dot: "me.photo.png" gives "png", and a name
            // with no dot gives the whole name.
            string extension = words[words.Length - 1];

            // The stored name comes from Tname, not from the upload: Tname "T1" with "a.jpg" gives
            // "T1.jpg".
            string fileName = name + '.' + extension;
            string folder = Path.GetFullPath(Server.MapPath("~/Images/"));
            string target = Path.GetFullPath(Path.Combine(folder, fileName));
            // The request is refused without saving when the name contains directory parts or when
            // the resolved path is not directly inside the Images folder; the folder comparison
            // ignores case and a trailing separator.
            if (fileName != Path.GetFileName(fileName)
                || !string.Equals(Path.GetDirectoryName(target), folder.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
            {
                return View();
            }

            f.SaveAs(target);
            // A backslash-separated path relative to the site root is what gets stored on the
            // teacher.
            string newPic = "\\Images\\" + fileName;
            Teacher t = new Teacher();
            t.User_Name = tid;
            t.Name = name;
            t.Pic = newPic;
            t.Email = email;

           

                obj.save(t);
                return RedirectToAction("Index", "Teacher", new { tid });
            }

                return View();
           

           

           
        }

    }
  
}
