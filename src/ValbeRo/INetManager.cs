/*
 * Network contract: clients and connections per server type, sending message heads, handing in
 * received packets with recvData and taking one out with getPacket. Where a server type is
 * optional, it defaults to the game server.
 */
using UnityEngine;


namespace ValbeRo
{
    public interface INetManager
    {
        MonoBehaviour monoBehaviour { get; }
        NetClient getClient(SEVER_TYPE type);
        void connect(ServInfo serv);
        void connect(string strServer, int port, SEVER_TYPE type, bool autoReconn = false);
        void DisConnect(SEVER_TYPE type);
        bool isConn(SEVER_TYPE type = SEVER_TYPE.GAME_SERVER);

        bool sendMessage(FishStructs.MsgHead data, SEVER_TYPE type = SEVER_TYPE.GAME_SERVER);

        void recvData(RecvPacket packet, SEVER_TYPE type = SEVER_TYPE.GAME_SERVER);

        RecvPacket getPacket();
    }
}
