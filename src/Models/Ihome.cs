/*
 * Declares login verification for a Teacher, which returns a string, and a boolean name check.
 */
using System;
using System.Web;

namespace FypTry.Models
{
    public interface Ihome
    {
        string VerifyLogin(Teacher t);
        Boolean checkName(string s);

    }
}
