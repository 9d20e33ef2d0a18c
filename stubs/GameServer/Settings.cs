// Stand-in server: reads the client's settings file (each key holds a one-element array).
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace GameServer
{
    /// <summary>
    /// Keeps each JSON key's first array element as text; a missing key reads as empty, and a port
    /// that won't parse reads as 0.
    /// </summary>
    public class Settings
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public static Settings Load(string file)
        {
            Settings s = new Settings();
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
                foreach (JsonProperty p in doc.RootElement.EnumerateObject())
                    s._values[p.Name] = p.Value[0].GetString();
            return s;
        }

        public string Get(string key)
        {
            string v;
            return _values.TryGetValue(key, out v) ? v : "";
        }

        public int Port(string key)
        {
            int port;
            return int.TryParse(Get(key).Split(',')[0], out port) ? port : 0;
        }
    }
}
