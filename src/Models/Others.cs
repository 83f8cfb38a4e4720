using System.Linq;
using System.Web;

namespace FypTry.Models
{
    public class Others : Iothers
    {
        FypEntities db = new FypEntities();
             
        public object classselection(string id)
        {
            // Only rows whose Tname is the teacher id are returned.
            return (from q in db.TeachingCourses
                                where q.Tname == id
                                select q);
        }

    }
}
