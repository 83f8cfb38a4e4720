using System.Net;

namespace FypTry.Tests;

public class SiteTests(Server server) : IClassFixture<Server>
{
    private readonly HttpClient client = server.Client;

    private string Get(string path)
    {
        var response = client.GetAsync(path).Result;
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        return response.Content.ReadAsStringAsync().Result;
    }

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
    public void LoginRedirectsByTheTeachersDetails()
    {
        Assert.Equal("/Teacher/Index", Post("Home/LoginCheck", ("User_Name", "Prilanor"), ("password", "prl-2931")).Headers.Location?.OriginalString);
        Assert.Equal("/Home/Index", Post("Home/LoginCheck", ("User_Name", "Prilanor"), ("password", "mrl-4417")).Headers.Location?.OriginalString);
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
        Assert.StartsWith("{\"Sid\":\"S102\",\"Name\":\"Omar Fenn\"", Get("Student/getDatabyId?Id=S102"));
    }

    private HttpResponseMessage Update(string name)
    {
        var form = new MultipartFormDataContent
        {
            { new StringContent(name), "Tname" },
            { new StringContent("ayla@fyp.example"), "mail" },
            { new ByteArrayContent("picture"u8.ToArray()), "userImage", "me.png" },
        };
        return client.PostAsync("Teacher/update", form).Result;
    }

    [Fact]
    public void ProfileUpdateSavesThePictureAndRefusesPathParts()
    {
        var profile = Get("Teacher/EditProfile");
        Assert.Contains("<h1>Ayla Prilanor</h1>", profile);
        Assert.Contains("prilanor@fyp.example", profile);

        Assert.Contains("Profile not updated", Update("../Evil").Content.ReadAsStringAsync().Result);
        Assert.False(File.Exists(Path.Combine(Server.Root, "src/Evil.png")));
        Assert.Contains("<h1>Ayla Prilanor</h1>", Get("Teacher/EditProfile"));

        Assert.Equal(HttpStatusCode.Redirect, Update("Ayla").StatusCode);
        var picture = Path.Combine(Server.Root, "src/Images/Ayla.png");
        Assert.Equal("picture", File.ReadAllText(picture));
        File.Delete(picture);
        profile = Get("Teacher/EditProfile");
        Assert.Contains("<h1>Ayla</h1>", profile);
        Assert.Contains("ayla@fyp.example", profile);
        Assert.Contains("src=\"\\Images\\Ayla.png\"", profile);
    }

    [Theory]
    [InlineData("Attendance/ForAttendance?Tid=Marlow", "BCS-6A Ead")]
    [InlineData("MidExam/MidMarks?Tid=Marlow", "UPdateMidMarks?class_id=BCS-6B")]
    [InlineData("FinalExam/FinalMarks?Tid=Marlow", "Updatefinalmarks?class_id=BCS-6A")]
    [InlineData("Quizes/ClassSelection?Tid=Prilanor", "BCS-4A Dbs")]
    [InlineData("Presentations/ClassSelection?Tid=Prilanor", "BCS-4B Ead")]
    [InlineData("Others/ClassSelection?Tid=Prilanor", "BCS-4A Dbs")]
    public void ClassListsShowTheirTeachersClasses(string page, string shown)
    {
        Assert.Contains(shown, Get(page));
    }

    [Theory]
    [InlineData("MidExam", "UPdateMidMarks", "S102: 17")]
    [InlineData("FinalExam", "Updatefinalmarks", "S102: 30")]
    public void MarksWithin0To35AreStoredAndOthersRefused(string exam, string list, string stored)
    {
        string Marks() => Get($"{exam}/{list}?class_id=BCS-6A");
        Assert.Contains(stored, Marks());

        Assert.Equal(HttpStatusCode.Redirect, Post($"{exam}/submitMarks", ("Sid", "S102"), ("mark_obtained", "33")).StatusCode);
        Assert.Contains("S102: 33", Marks());

        Assert.Equal(HttpStatusCode.InternalServerError, Post($"{exam}/submitMarks", ("Sid", "S102"), ("mark_obtained", "36")).StatusCode);
        Assert.Contains("S102: 33", Marks());
    }

    [Fact]
    public void TeacherPagesAnswer()
    {
        foreach (var page in new[] { "Teacher/Index", "Teacher/Course_Routine", "Attendance/Mark_Attendance",
            "Quizes/QuizMarks", "Quizes/updateQuizMarks", "Presentations/PresentationMarks", "Presentations/updatePresentationMarks",
            "Others/OtherMarks", "Others/updateothermarks", "Assignments/AssignmentMarks", "Assignments/updateAssignmentMarks", "Student/GetStudents" })
            Get(page);
    }
}
