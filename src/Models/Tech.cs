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
                // Find looks up the teacher by key.
                return db.Teachers.Find(tid);
            }
            catch
            {
                // Any failure gives null, so callers must handle a missing profile.
                return null;
            }

        }

        public void save(Teacher t)
        {
            // Only Email, Name and Pic of the teacher t.User_Name are copied; User_Name and password
            // stay as stored. A missing row or a failed save throws to the caller.
            Teacher a = db.Teachers.Find(t.User_Name);
            a.Email = t.Email;
            a.Name = t.Name;
            a.Pic = t.Pic;
            db.SaveChanges();
        }

    }
}
