using System.IO;
using UnityEngine;

/// <summary>
/// The stand-in server, started once in this process on the ports of the client's settings file.
/// </summary>
public static class TestServer
{
    private static GameServer.State s_State;

    public static GameServer.State Start()
    {
        if (s_State == null)
        {
            string config = Path.Combine(EngineHost.AssetsPath, "Resources", "Json", "ClientConfig", "tDictClientConfig.json");
            s_State = new GameServer.State();
            new GameServer.Server(GameServer.Settings.Load(config), s_State).Start();
        }
        return s_State;
    }
}
