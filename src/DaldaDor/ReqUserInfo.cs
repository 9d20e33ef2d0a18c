/*
 * Sends a user-info query to the game server for whichever uin the caller passes, not only the
 * current user's.
 */
using FishStructs;
using ValbeRo;

namespace DaldaDor
{
    public class ReqUserInfo : ReqmsgBase
    {
        public void Request(uint uin)
        {
            protoQueryUserInfoRequest msg = new protoQueryUserInfoRequest();
            msg.uin = uin;
            send(msg, SEVER_TYPE.GAME_SERVER);
        }
    }
}
