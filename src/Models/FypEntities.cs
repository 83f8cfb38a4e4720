/*
 * Entity Framework context for the FypEntities connection string, exposing sets of attendance,
 * exam marks, students, teachers and teaching courses.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace FypTry.Models
{
    public class FypEntities : DbContext
    {
        public FypEntities()
            : base("name=FypEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops code-first model building, so the model must come from the
            // database-first mapping that the connection string names.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Attendance> Attendances { get; set; }
        public DbSet<ExamMark> ExamMarks { get; set; }
        public DbSet<Student> Students { get; set; }
        public DbSet<Teacher> Teachers { get; set; }
        public DbSet<TeachingCourse> TeachingCourses { get; set; }
    }
}
