/*
 * Checks teacher logins and user names against the Teachers table. VerifyLogin finds the teacher
 * by user name and compares the password with PBKDF2. It turns the outcome into a redirect path
 * for HomeController.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Web;

namespace FypTry.Models
{
    public class home:Ihome
    {
        private FypEntities db = new FypEntities();

        public string VerifyLogin(Teacher tr1) {

            try
            {
                // With no matching user name, First throws InvalidOperationException, and the
                // catch below sends the user back to the home page.
                var tr = db.Teachers.First(m => m.User_Name.Equals(tr1.User_Name));
                return PasswordMatches(tr1.password, tr.password) ? "../Teacher/Index" : "../Home/Index";
                
            }
            catch (InvalidOperationException) {
                
                return "../Home/Index";

            }
             
        }

        public bool checkName(string s) {

            // Find looks up by primary key, so this returns true only when a teacher row has the
            // key s.
            var q = db.Teachers.Find(s);
            if (q!=null) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A stored password is Base64 of a 16-byte salt followed by the 32-byte PBKDF2-SHA256 hash of
        /// the password with that salt.
        /// </summary>
        private static bool PasswordMatches(string password, string stored) {
            // A stored value that is not valid Base64 throws FormatException here, which
            // VerifyLogin's catch does not handle.
            byte[] saved = Convert.FromBase64String(stored);
            // A null password is hashed as the empty string, using 100000 iterations.
            using (var hash = new Rfc2898DeriveBytes(password ?? "", saved.Take(16).ToArray(), 100000, HashAlgorithmName.SHA256))
            {
                // SequenceEqual also returns false when the stored hash part is not exactly 32
                // bytes long.
                return hash.GetBytes(32).SequenceEqual(saved.Skip(16));
            }
        }
    }
}
