/*
 * Requests update or game server switch data and receives it tagged with a server type.
 */
using FishStructs;

namespace ValbeRo
{
    public interface ISwitchManager
    {
        void ReqUpdateServer();

        void ReqGameServer();

        void OnRecvSwitch(SwitchData[] data, SEVER_TYPE type);
    }
}
