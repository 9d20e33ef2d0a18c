// Stand-in server: the HTTP endpoints the client calls (HTTP DNS, and the others as the jobs need them).
using System;
using System.Net;
using System.Text;

namespace GameServer
{
    public static class Http
    {
        // The client appends this port to its GameServer address for the verify-code requests.
        public const int VerifyCodePort = 18084;

        public static void Serve(HttpListener http, State state)
        {
            while (true)
            {
                HttpListenerContext ctx = http.GetContext();
                string body;
                int status = 200;
                string path = ctx.Request.Url.AbsolutePath;
                if (path == "/d")
                    body = Dns.GetHostAddresses(ctx.Request.QueryString["dn"] ?? "localhost")[0].MapToIPv4().ToString();
                else
                {
                    status = 404;
                    body = "";
                    Console.WriteLine("no answer for http " + ctx.Request.Url.PathAndQuery);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                ctx.Response.StatusCode = status;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }
    }
}
