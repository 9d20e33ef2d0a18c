// Stand-in server: the TCP listeners (game, update and IP servers) and the HTTP listener.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer
{
    public enum Role { Game, Update, Ip }

    public class Server
    {
        private readonly Settings _settings;
        private readonly State _state;
        private readonly List<string> _bound = new List<string>();

        public Server(Settings settings, State state)
        {
            _settings = settings;
            _state = state;
        }

        public string Describe() { return string.Join(", ", _bound); }

        public void Start()
        {
            Listen(Role.Game, _settings.Port("GameServerPorts"));
            Listen(Role.Update, _settings.Port("UpdateServerPorts"));
            Listen(Role.Ip, _settings.Port("GetIPServerPorts"));
            HttpListener http = new HttpListener();
            foreach (int port in new[] { _settings.Port("MallServerPort"), Http.VerifyCodePort })
            {
                http.Prefixes.Add("http://127.0.0.1:" + port + "/");
                _bound.Add("http " + port);
            }
            http.Start();
            Thread t = new Thread(() => Http.Serve(http, _state)) { IsBackground = true };
            t.Start();
        }

        private void Listen(Role role, int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            _bound.Add(role.ToString().ToLowerInvariant() + " " + port);
            Thread t = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Session session = new Session(client, role, _state);
                    new Thread(session.Run) { IsBackground = true }.Start();
                }
            }) { IsBackground = true };
            t.Start();
        }
    }
}
