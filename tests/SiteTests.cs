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
}
