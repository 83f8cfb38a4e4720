using System;
using System.Linq;
using System.Web;

namespace FypTry.Models
{
    public class home:Ihome
    {
        private FypEntities db = new FypEntities();

        public string VerifyLogin(Teacher tr1) {

            try
            {
                var tr = db.Teachers.First(m => m.User_Name.Equals(tr1.User_Name) && m.password.Equals( tr1.password));
                return "../Teacher/Index";
                
            }
            catch {
                
                return "../Home/Index";

            }
             
        }

        public bool checkName(string s) {

            var q = db.Teachers.Find(s);
            if (q!=null) {
                return true;
            }

            return false;
        }
    }
}
