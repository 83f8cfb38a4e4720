using System.Net;

namespace FypTry.Tests;

/// <summary>
/// One Server, and so one database, serves every test here. Writes persist between tests, so each
/// test writes only data that the others don't check.
/// </summary>
public class SiteTests(Server server) : IClassFixture<Server>
{
    private readonly HttpClient client = server.Client;

    /// <summary>
    /// Anything but 200, including a redirect, fails the test instead of returning a body.
    /// </summary>
    private string Get(string path)
    {
        var response = client.GetAsync(path).Result;
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        return response.Content.ReadAsStringAsync().Result;
    }

    /// <summary>
    /// Returns the response unchecked, so callers can assert redirects and 500s.
    /// </summary>
    private HttpResponseMessage Post(string path, params (string, string)[] fields)
    {
        var form = new FormUrlEncodedContent(fields.Select(f => new KeyValuePair<string, string>(f.Item1, f.Item2)));
        return client.PostAsync(path, form).Result;
    }

    [Fact]
    public void HomeAnswersTheLoginFormAndItsPages()
    {
        var login = Get("");
        Assert.Contains("action=\"/Home/LoginCheck\"", login);
        Assert.Contains("name=\"User_Name\"", login);
        Assert.Contains("name=\"password\"", login);
        Assert.Contains("action=\"/Home/CheckUserName\"", Get("Home/Check"));
        Assert.Contains("About FypTry", Get("Home/about"));
    }

    [Fact]
    public void LoginRedirectsByTheTeachersDetailsToTheirOwnPages()
    {
        // The right password leads to Teacher/Index; a wrong one goes back to Home/Index with the
        // same tid.
        Assert.Equal("/Teacher/Index?tid=Prilanor", Post("Home/LoginCheck", ("User_Name", "Prilanor"), ("password", "prl-2931")).Headers.Location?.OriginalString);
        Assert.Equal("/Home/Index?tid=Prilanor", Post("Home/LoginCheck", ("User_Name", "Prilanor"), ("password", "mrl-4417")).Headers.Location?.OriginalString);
        // The password must not appear as plain text anywhere in the database file.
        Assert.DoesNotContain("prl-2931", File.ReadAllText(Path.Combine(Server.Root, "src/App_Data/Fyp.sqlite")));

        // The relative Location is resolved against the client's BaseAddress.
        var index = Get(Post("Home/LoginCheck", ("User_Name", "Marlow"), ("password", "mrl-4417")).Headers.Location!.OriginalString);
        Assert.Contains("EditProfile?tid=Marlow", index);
        Assert.Contains("MidMarks?Tid=Marlow", index);
    }

    [Fact]
    public void CheckUserNameTellsWhetherATeacherHasIt()
    {
        Assert.Equal("true", Get("Home/CheckUserName?User_Name=Prilanor"));
        Assert.Equal("false", Get("Home/CheckUserName?User_Name=Nobody"));
    }

    [Fact]
    public void StudentsAreFoundByNameAndById()
    {
        var byName = Get("Student/getData?User_Name=Nadia%20Kell");
        Assert.Contains("\"Sid\":\"S101\"", byName);
        Assert.Contains("\"Sid\":\"S103\"", byName);
        // StartsWith also fixes the JSON field order: Sid comes before Name.
        Assert.StartsWith("{\"Sid\":\"S102\",\"Name\":\"Omar Fenn\"", Get("Student/getDatabyId?Id=S102"));
    }

    /// <summary>
    /// The picture is saved as Images/&lt;Tname&gt;.png, as the assertions below show.
    /// </summary>
    private HttpResponseMessage Update(string name, string tid = "Marlow")
    {
        var form = new MultipartFormDataContent
        {
            { new StringContent(name), "Tname" },
            { new StringContent("ayla@fyp.example"), "mail" },
            { new ByteArrayContent("picture"u8.ToArray()), "userImage", "me.png" },
        };
        return client.PostAsync($"Teacher/update?tid={tid}", form).Result;
    }

    [Fact]
    public void ProfileUpdateSavesTheTeachersOwnProfileAndRefusesPathParts()
    {
        var profile = Get("Teacher/EditProfile?tid=Marlow");
        Assert.Contains("<h1>Idris Marlow</h1>", profile);
        Assert.Contains("marlow@fyp.example", profile);

        // A name with a path part is refused: no file is written outside Images and the profile
        // stays as it was.
        Assert.Contains("Profile not updated", Update("../Evil").Content.ReadAsStringAsync().Result);
        Assert.False(File.Exists(Path.Combine(Server.Root, "src/Evil.png")));
        Assert.Contains("<h1>Idris Marlow</h1>", Get("Teacher/EditProfile?tid=Marlow"));
        // An unknown tid gives a 500 rather than a refusal page.
        Assert.Equal(HttpStatusCode.InternalServerError, Update("Ayla", "Nobody").StatusCode);

        Assert.Equal("/Teacher?tid=Marlow", Update("Ayla").Headers.Location?.OriginalString);
        var picture = Path.Combine(Server.Root, "src/Images/Ayla.png");
        Assert.Equal("picture", File.ReadAllText(picture));
        // Removed so that a later run finds no picture left over.
        File.Delete(picture);
        profile = Get("Teacher/EditProfile?tid=Marlow");
        Assert.Contains("<h1>Ayla</h1>", profile);
        Assert.Contains("ayla@fyp.example", profile);
        // The saved image path is written with backslashes.
        Assert.Contains("src=\"\\Images\\Ayla.png\"", profile);
        // Only the teacher named by tid changes.
        Assert.Contains("<h1>Ayla Prilanor</h1>", Get("Teacher/EditProfile?tid=Prilanor"));
    }

    /// <summary>
    /// shown belongs to the teacher in the page's Tid; others is a class prefix of the other
    /// teacher.
    /// </summary>
    [Theory]
    [InlineData("Attendance/ForAttendance?Tid=Prilanor", "BCS-4A Dbs", "BCS-6")]
    [InlineData("MidExam/MidMarks?Tid=Prilanor", "UPdateMidMarks?class_id=BCS-4B", "BCS-6")]
    [InlineData("FinalExam/FinalMarks?Tid=Prilanor", "Updatefinalmarks?class_id=BCS-4A", "BCS-6")]
    [InlineData("Quizes/ClassSelection?Tid=Marlow", "BCS-6A Ead", "BCS-4")]
    [InlineData("Presentations/ClassSelection?Tid=Marlow", "BCS-6B Ead", "BCS-4")]
    [InlineData("Others/ClassSelection?Tid=Marlow", "BCS-6A Ead", "BCS-4")]
    public void ClassListsShowTheirTeachersClassesOnly(string page, string shown, string others)
    {
        var classes = Get(page);
        Assert.Contains(shown, classes);
        Assert.DoesNotContain(others, classes);
    }

    [Theory]
    [InlineData("MidExam", "UPdateMidMarks", "MidMarks", "S101: 23", "S101: 21")]
    [InlineData("FinalExam", "Updatefinalmarks", "FinalMarks", "S101: 26", "S101: 28")]
    public void MarksWithin0To35AreStoredInTheirCourseAndOthersRefused(string exam, string list, string classes, string stored, string otherCourse)
    {
        string Marks(string classId) => Get($"{exam}/{list}?class_id={classId}");
        Assert.Contains(stored, Marks("BCS-4A"));

        var saved = Post($"{exam}/submitMarks", ("Sid", "S101"), ("Cid", "Dbs"), ("Tid", "Prilanor"), ("mark_obtained", "33"));
        Assert.Equal($"/{exam}/{classes}?Tid=Prilanor", saved.Headers.Location?.OriginalString);
        Assert.Contains("BCS-4A Dbs", Get(saved.Headers.Location!.OriginalString));
        Assert.Contains("S101: 33", Marks("BCS-4A"));
        Assert.Contains(otherCourse, Marks("BCS-6A"));

        // 36 lies outside 0 to 35; the refusal leaves the 33 saved above in place.
        Assert.Equal(HttpStatusCode.InternalServerError, Post($"{exam}/submitMarks", ("Sid", "S101"), ("Cid", "Dbs"), ("mark_obtained", "36")).StatusCode);
        Assert.Contains("S101: 33", Marks("BCS-4A"));
    }

    [Fact]
    public void TeacherPagesAnswer()
    {
        // These pages need only answer 200, which Get asserts.
        foreach (var page in new[] { "Teacher/Index?tid=Prilanor", "Teacher/Course_Routine?tid=Prilanor", "Attendance/Mark_Attendance",
            "Quizes/QuizMarks", "Quizes/updateQuizMarks", "Presentations/PresentationMarks", "Presentations/updatePresentationMarks",
            "Others/OtherMarks", "Others/updateothermarks", "Assignments/AssignmentMarks", "Assignments/updateAssignmentMarks", "Student/GetStudents" })
            Get(page);
    }
}
