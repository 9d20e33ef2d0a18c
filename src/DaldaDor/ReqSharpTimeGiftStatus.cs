/*
 * Builds a gift status query that carries the current user's uin and sends it to the game server.
 */
using QWData;
using ValbeRo;

namespace DaldaDor
{
    public class ReqSharpTimeGiftStatus : ReqmsgBase
    {
        public void req()
        {
            FishStructs.QuerySharpTimeGiftRequest msg = new FishStructs.QuerySharpTimeGiftRequest();
            msg.uin = DataModule<DataUser>.instance.uin;
            send(msg, SEVER_TYPE.GAME_SERVER);
        }
    }
}
