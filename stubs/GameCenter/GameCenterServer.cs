// Stand-in for the game center (not the game's version server): a small HTTP server on a loopback port that answers
// the version check and serves a blank placeholder as the APK.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public class GameCenterServer : IDisposable
{
    HttpListener listener = new HttpListener();

    /// <summary>The version that the check answers.</summary>
    public string version = "1.0.1";
    public int port { get; private set; }
    public string checkVersionUrl { get { return "http://127.0.0.1:" + port + "/GameCenter/checkVersion?gameId=10101&channelName=default"; } }

    public GameCenterServer()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Task.Run(Serve);
    }

    async Task Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = await listener.GetContextAsync(); }
            catch (Exception) { return; }
            byte[] body = new byte[0];
            string path = context.Request.Url.AbsolutePath;
            Console.WriteLine("game center: GET " + path);
            if (path == "/GameCenter/checkVersion")
            {
                // Split on '"', the version stands at [11] and the APK's address at [19].
                string answer = "{\"gameId\":\"" + context.Request.QueryString["gameId"]
                    + "\",\"channelName\":\"" + context.Request.QueryString["channelName"]
                    + "\",\"version\":\"" + version + "\",\"size\":\"0\",\"apkUrl\":\"http://127.0.0.1:" + port + "/GameCenter/game.apk\"}";
                body = Encoding.UTF8.GetBytes(answer);
            }
            else if (path != "/GameCenter/game.apk")
            {
                context.Response.StatusCode = 404;
            }
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    public void Dispose() { listener.Close(); }
}
