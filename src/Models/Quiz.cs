using System.Linq;
using System.Web;

namespace FypTry.Models
{
    public class Quiz : Iquiz
    {
        FypEntities db = new FypEntities();

        public object classselection(string id)
        {
            // The query runs only when enumerated, while db is alive.
            return (from q in db.TeachingCourses
                           where q.Tname == id
                           select q);
        }

    }
}
