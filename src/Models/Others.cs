using System.Linq;
using System.Web;

namespace FypTry.Models
{
    public class Others : Iothers
    {
        FypEntities db = new FypEntities();
             
        public object classselection(string id)
        {
            // The id argument is ignored; only rows whose Tname is the fixed teacher "Prilanor"
            // are returned.
            var classes = (from q in db.TeachingCourses
                                where q.Tname == "Prilanor"
                                select q);
             return classes;
        }

    }
}
