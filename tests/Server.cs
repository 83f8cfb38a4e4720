using System.Diagnostics;
using System.Net.Sockets;

namespace FypTry.Tests;

/// <summary>Runs ./start on free ports over a fresh database, as a user starts FypTry.</summary>
public sealed class Server : IDisposable
{
    public static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));
    public readonly HttpClient Client;
    private readonly Process start;

    public Server()
    {
        // Each fixture starts without the database file, so the data the tests expect is fresh.
        File.Delete(Path.Combine(Root, "src/App_Data/Fyp.sqlite"));
        int port = Random.Shared.Next(20000, 30000);
        // Both the port and the one 10000 above it must be free; e.g. 20500 also needs 30500.
        while (!Free(port) || !Free(port + 10000))
            port++;
        var info = new ProcessStartInfo(Path.Combine(Root, "start"));
        info.Environment["PORT"] = port.ToString();
        start = Process.Start(info)!;
        // Redirects are not followed, so tests can read the Location header of each one.
        Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new Uri($"http://127.0.0.1:{port}/") };
        // Polls every 500 ms and gives up after two minutes.
        for (var until = DateTime.Now.AddMinutes(2); !Answers(); Thread.Sleep(500))
        {
            if (DateTime.Now > until)
                throw new TimeoutException("./start did not answer");
        }
    }

    private bool Answers()
    {
        try
        {
            // A refused connection surfaces from Result as an AggregateException; a non-success
            // status also counts as not ready.
            return Client.GetAsync("").Result.IsSuccessStatusCode;
        }
        catch (AggregateException)
        {
            return false;
        }
    }

    private static bool Free(int port)
    {
        try
        {
            var listener = new TcpListener(System.Net.IPAddress.Loopback, port);
            listener.Start();
            listener.Stop();
            return true;
        }
        catch (SocketException)
        {
            return false;
        }
    }

    public void Dispose()
    {
        // Sends kill's default signal, which the script can handle, unlike Process.Kill, which
        // sends SIGKILL on Unix.
        Process.Start("kill", start.Id.ToString()).WaitForExit();
        start.WaitForExit();
    }
}
