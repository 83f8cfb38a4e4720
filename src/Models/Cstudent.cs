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
            var q = db.Students.Where(x => x.Name == name).ToList();
            return q;

        }
        public Student studentInfobyId(string id) {
            Student s = db.Students.Find(id);
            return s;
        }
        
    }
}
