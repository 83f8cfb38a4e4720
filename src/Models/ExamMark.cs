/*
 * Entity row holding one student's mid and final marks for a class. Both marks are required, and
 * their data annotations limit them to 0 to 35. ExamMarkMetadata is attached as the metadata type.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace FypTry.Models
{
    [MetadataType(typeof(ExamMarkMetadata))]
    public class ExamMark
    {
        public string Class_Name { get; set; }
        public string Cid { get; set; }
        public string Sid { get; set; }


        [Required]
        [Range(0, 35, ErrorMessage = "Must be 0 to 35")]
        public Nullable<double> MidMarks { get; set; }
        [Required]
        [Range(0, 35, ErrorMessage = "Must be 0 to 40")]
        public Nullable<double> FinalMarks { get; set; }
    }
}
