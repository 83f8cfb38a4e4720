/*
 * Each record pairs a ClassID and Cid with a Tname, and its Id may be null.
 */
using System;
using System.Web;

namespace FypTry.Models
{
    public class TeachingCourse
    {
        public Nullable<int> Id { get; set; }
        public string ClassID { get; set; }
        public string Tname { get; set; }
        public string Cid { get; set; }
    }
}
