/*
 * Returns the TeachingCourses rows whose Tname equals id, as a query that has not yet run.
 */
using System;
using System.Linq;
using System.Web;

namespace FypTry.Models
{
    public class Assignment:IAssignment
    {
        private FypEntities db = new FypEntities();

        public object classselection(String id)
        {
            return db.TeachingCourses.Where(x => x.Tname == id);
        }
    }
}
