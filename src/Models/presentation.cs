using System.Linq;
using System.Web;

namespace FypTry.Models
{
    public class presentation : Ipresentation
    {
        FypEntities db = new FypEntities();

        public object classselection(string id)
        {
            // The result is the teacher's courses, as an unexecuted query.
            return (from q in db.TeachingCourses
                           where q.Tname == id
                           select q);
        }

    }
}
