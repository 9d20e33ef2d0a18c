/*
 * Sends the game server a request to set one red point's status for the current user.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    public class ReqSetRedDotStatus : ReqmsgBase
    {
        public ReqSetRedDotStatus()
        {
        }

        public void Req(int type, int id, int status, int clearFlag)
        {
            protoSetRedPointStatusRequest request = new protoSetRedPointStatusRequest();
            request.uin = DataModule<DataUser>.instance.uin;
            // The int arguments are cast to uint, so a negative value wraps around; for example,
            // -1 becomes 4294967295.
            request.redPointType = (uint)type;
            request.redPointId = (uint)id;
            request.status = (uint)status;
            request.clearFlag = (uint)clearFlag;
            request.reserve = string.Empty;
            send(request, SEVER_TYPE.GAME_SERVER);
        }
    }
}
