/*
 * Declares classselection by tid; presentation returns TeachingCourses whose Tname equals it.
 */
using System.Web;

namespace FypTry.Models
{
    public interface Ipresentation
    {
        object classselection(string tid);
    }
}
