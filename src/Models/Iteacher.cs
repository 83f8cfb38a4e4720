/*
 * Declares reading a Teacher by tid and saving an edited Teacher; Tech implements both.
 */
using System.Web;

namespace FypTry.Models
{
    public interface Iteacher
    {
        Teacher profile(string tid);
        void save(Teacher t);
    }
}
