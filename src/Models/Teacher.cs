/*
 * Teacher holds a teacher's account fields, and TeacherMetadata attaches the validation rules to
 * them, so Teacher itself carries no attributes.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
namespace FypTry.Models
{
    [MetadataType(typeof(TeacherMetadata))]
    public class Teacher
    {
        public string User_Name { get; set; }
        public string Name { get; set; }
        public string password { get; set; }
        public string Email { get; set; }
        public string Pic { get; set; }
    }

    /// <summary>
    /// The rules are matched by property name, so these names must stay the same as Teacher's.
    /// </summary>
    public class TeacherMetadata
    {
        /// <summary>
        /// User_Name must be present and 3 to 50 characters long.
        /// </summary>
        [Required]
        [StringLength(50, MinimumLength = 3, ErrorMessage = "First Name must be between 3 and 50 characters!")]
        public string User_Name { get; set; }
        public string Name { get; set; }
        public string password { get; set; }
        /// <summary>
        /// Email must be present and in e-mail address form.
        /// </summary>
        [EmailAddress(ErrorMessage = "Invalid Email")]
        [Required]
        public string Email { get; set; }
        public string Pic { get; set; }
    }

    
}
