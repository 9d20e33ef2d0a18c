/*
 * Builds a gift claim request that carries the current user's uin and sends it to the game server.
 */
using QWData;
using ValbeRo;

namespace DaldaDor
{
    public class ReqReceiveSharpTimeGift : ReqmsgBase
    {
        public void req()
        {
            FishStructs.ReceiveSharpTimeGiftRequest msg = new FishStructs.ReceiveSharpTimeGiftRequest();
            msg.uin = DataModule<DataUser>.instance.uin;
            send(msg, SEVER_TYPE.GAME_SERVER);
        }
    }
}
