/*
 * Lists a teacher's courses by Tname and stores a mid mark on the ExamMarks row for the given
 * course and student.
 */
using System;
using System.Linq;
using System.Web;

namespace FypTry.Models
{
    public class MidExam:ImidExam
    {
        private FypEntities db = new FypEntities();
        public object classselection(String id)
        {

            return db.TeachingCourses.Where(x => x.Tname == id);

        }
        public void submit(String id, int marks, string cid)
        {

            // If no row has this course and student id, First throws InvalidOperationException.
            ExamMark mark = db.ExamMarks.First(m => m.Cid == cid && m.Sid == id);

            mark.MidMarks = marks;

            db.SaveChanges();

        }


    }
}
