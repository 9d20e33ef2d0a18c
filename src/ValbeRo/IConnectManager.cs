/*
 * Connection contract per server type: connect with an optional network check, disconnect, report
 * success or failure, restart, and get debug info.
 */
using LanvoVex;

namespace ValbeRo
{
    public interface IConnectManager
    {
        bool GameServerAutoReconnect { get; set; }

        bool Disconnect(SEVER_TYPE type);
        void Disconnect(ServInfo serv);

        bool Connect(SEVER_TYPE type, bool checkNetwork = true);
        void ConnectFailed(ServInfo serv);
        void ConnectSucc(ServInfo serv);

        bool CheckNetwork();
        void ReStart();
        SRDebugDataGroup DebugInfo(SEVER_TYPE type);
    }
    

}
