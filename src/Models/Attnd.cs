/*
 * Returns a query, not yet run, for the TeachingCourses rows whose Tname equals id.
 */
using System.Linq;
using System.Web;

namespace FypTry.Models
{
    public class Attnd:IAttendance
    {
        private FypEntities db = new FypEntities();
        public object classselection(string id)
        {
            return db.TeachingCourses.Where(x => x.Tname ==  id);
           
        }
        
        }
    }
