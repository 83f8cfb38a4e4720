/*
 * Declares classselection by tid; Quiz returns TeachingCourses whose Tname equals it.
 */
using System.Web;

namespace FypTry.Models
{
    public interface Iquiz
    {
        object classselection(string tid);
    }
}
