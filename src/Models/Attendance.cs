/*
 * Entity row for one attendance record: class name, course id, student id and date.
 */
using System;
using System.Web;

namespace FypTry.Models
{
    public class Attendance
    {

        public string Class_Name { get; set; }
        public string Cid { get; set; }
        public string Sid { get; set; }
        public DateTime Date { get; set; }

    }
}
