/*
 * Declares classselection by tid; Others returns TeachingCourses whose Tname equals it.
 */
using System.Web;

namespace FypTry.Models
{
    public interface Iothers
    {
        object classselection(string tid);
    }
}
