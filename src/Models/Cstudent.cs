/*
 * Looks up students in its own context. A match on exact Name returns a list, which is empty when
 * nothing matches. A lookup by primary key uses Find and returns null when no student has that
 * key.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace FypTry.Models
{
    public class Cstudent:Istudent
    {
        private FypEntities db = new FypEntities();
        public List<Student> studentInfobyName(string name)
        {
            return db.Students.Where(x => x.Name == name).ToList();

        }
        public Student studentInfobyId(string id) {
            return db.Students.Find(id);
        }
        
    }
}
