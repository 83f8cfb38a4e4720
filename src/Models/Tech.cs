using System.Web;

namespace FypTry.Models
{
    public class Tech : Iteacher
    {
        FypEntities db = new FypEntities();

        public Teacher profile(string tid)
        {
            try
            { 
                // The tid argument is ignored; Find looks up the fixed teacher by key.
                Teacher t = db.Teachers.Find("Prilanor");
                return t;
            }
            catch
            {
                // Any failure gives null, so callers must handle a missing profile.
                return null;
            }

        }

        public void save(Teacher t)
        {
            try
            { 
                // Only Email, Name and Pic are copied; User_Name and password stay as stored. If
                // the row is missing, a is null and the failure is silently swallowed.
                Teacher a = db.Teachers.Find("Prilanor");
                a.Email = t.Email;
                a.Name = t.Name;
                a.Pic = t.Pic;
                db.SaveChanges();
             }
            catch { }
        }

    }
}
