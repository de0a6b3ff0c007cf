/*
 * Tests HttpSend against a local HttpListener that echoes each request's path and query as the
 * body, and expects an empty string when nothing listens.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using HttpDLL;
using Xunit;

public class HttpSendTests
{
    [Fact]
    public void EachCallReturnsTheBodyForItsUrl()
    {
        // Port 0 makes the OS choose a free port, then stopping frees it for HttpListener.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
        free.Stop();
        var listener = new HttpListener();
        listener.Prefixes.Add(url);
        listener.Start();
        Task.Run(() =>
        {
            while (true)
            {
                var context = listener.GetContext();
                context.Response.Close(System.Text.Encoding.UTF8.GetBytes(context.Request.Url.PathAndQuery), false);
            }
        });
        var send = new HttpSend();
        Assert.Equal("/a?x=1", send.SendUrl(url + "a?x=1"));
        Assert.Equal("/b", send.SendUrlTo(url + "b"));
        Assert.Equal("/c?y", send.TheTo(url + "c?y"));
        listener.Stop();
    }

    [Fact]
    public void NoServerGivesEmpty()
    {
        // Loopback port 1 normally has no listener, so the connection fails.
        Assert.Equal("", new HttpSend().SendUrlTo("http://127.0.0.1:1/"));
    }
}
