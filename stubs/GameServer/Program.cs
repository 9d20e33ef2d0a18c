// Stand-in for the game's servers (update, IP and game servers, and the HTTP endpoints the client
// calls): a console program on 127.0.0.1 that listens on the ports the client's settings file names
// and answers each request from a small in-memory state.
using System;
using System.IO;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string root = args.Length > 0 ? args[0] : FindRoot();
            Settings settings = Settings.Load(Path.Combine(root, "Assets", "Resources", "Json", "ClientConfig", "tDictClientConfig.json"));
            State state = new State();
            Server server = new Server(settings, state);
            server.Start();
            Console.WriteLine("stand-in server listening on 127.0.0.1: " + server.Describe());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(' ', 3);
                if (words[0] == "quit") return;
                // broadcast system TEXT, broadcast vip TEXT: a message to every player online.
                if (words[0] == "broadcast" && words.Length == 3 && (words[1] == "system" || words[1] == "vip"))
                    Console.WriteLine("broadcast to " + state.Broadcast(words[1] == "vip" ? 5u : 4u, words[2]) + " player(s)");
                // switch ID FLAG: turns a switch on (1) or off (0) for the clients that start after.
                else if (words[0] == "switch" && words.Length == 3 && state.SetSwitch(words[1], words[2]))
                    Console.WriteLine("switch " + words[1] + " is " + words[2]);
                else if (words[0].Length > 0)
                    Console.WriteLine("commands: broadcast system TEXT, broadcast vip TEXT, switch ID FLAG, quit");
            }
            Thread.Sleep(Timeout.Infinite);
        }

        // The project folder: the nearest one above the working directory or the program that holds Assets/.
        public static string FindRoot()
        {
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                    if (Directory.Exists(Path.Combine(d.FullName, "Assets", "Resources"))) return d.FullName;
            return Directory.GetCurrentDirectory();
        }
    }
}
