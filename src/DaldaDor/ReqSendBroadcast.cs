/*
 * Sends the player's broadcast text to the game server, tagged with the current user's uin. The
 * reply comes back through RecvSendBroadcast as a recvSendBroad event.
 */
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class ReqSendBroadcast : ReqmsgBase
    {
        public ReqSendBroadcast()
        {

        }

        public void Request(string strMsg)
        {
            FishStructs.protoSendBroadcastRequest _sendRequest = new FishStructs.protoSendBroadcastRequest();
            _sendRequest.uin = DataModule<DataUser>.instance.uin;
            _sendRequest.msg = strMsg;

            send(_sendRequest,SEVER_TYPE.GAME_SERVER);
        }
    }
}
