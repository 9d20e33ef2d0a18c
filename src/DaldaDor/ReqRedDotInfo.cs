/*
 * Sends the game server a red point status request for the current user, identified by the uin
 * held in DataUser.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    public class ReqRedDotInfo : ReqmsgBase
    {
        public ReqRedDotInfo()
        {
        }


        public void Req()
        {
            protoGetRedPointStatusRequest request = new protoGetRedPointStatusRequest();
            request.uin = DataModule<DataUser>.instance.uin;
            send(request, SEVER_TYPE.GAME_SERVER);
        }
    }
}
