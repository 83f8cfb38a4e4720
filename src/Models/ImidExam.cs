/*
 * Declares classselection by tid, and submit, which records integer marks for an id and cid.
 */
using System.Web;

namespace FypTry.Models
{
    public interface ImidExam
    {
        object classselection(string tid);
        void submit(string id, int marks, string cid);
    }
     
}
