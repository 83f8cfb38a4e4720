/*
 * Plain data holder for a student's id, name, password and email strings.
 */
using System.Web;

namespace FypTry.Models
{
    public class Student
    {
        public string Sid { get; set; }
        public string Name { get; set; }
        public string password { get; set; }
        public string Email { get; set; }
    }
}
