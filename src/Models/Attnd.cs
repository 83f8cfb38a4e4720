using System.Linq;
using System.Web;

namespace FypTry.Models
{
    public class Attnd:IAttendance
    {
        private FypEntities db = new FypEntities();
        public object classselection(string id)
        {
            var q = db.TeachingCourses.Where(x => x.Tname ==  id);
            
                return q;
           
        }
        
        }
    }
