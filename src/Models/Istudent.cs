/*
 * Declares student lookups: a list of Students by name, or one Student by id.
 */
using System.Collections.Generic;
using System.Web;

namespace FypTry.Models
{
    public interface Istudent
    {
        List<Student> studentInfobyName(string name);
        Student studentInfobyId(string id);
    }
}
