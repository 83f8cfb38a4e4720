/*
 * Mirrors ExamMark's properties and is named by ExamMark's MetadataType attribute; it carries no
 * annotations itself.
 */
using System;
using System.Web;

namespace FypTry.Models
{
    public class ExamMarkMetadata
    {
        public string Class_Name { get; set; }
        public string Cid { get; set; }
        public string Sid { get; set; }
        public Nullable<double> MidMarks { get; set; }
        public Nullable<double> FinalMarks { get; set; }
    }
}
