/*
 * Declares one operation: classselection, taking a tid string and returning an untyped object.
 */
using System.Web;

namespace FypTry.Models
{
    public interface IAttendance
    {
        object classselection(string tid);
    }
}
