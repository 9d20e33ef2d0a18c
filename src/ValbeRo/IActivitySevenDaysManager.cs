/*
 * Handlers for the seven-day login data response and the login reward response.
 */
using FishStructs;
using MiniJSON;
using LitJson;

namespace ValbeRo
{
    public interface IActivitySevenDaysManager
    {
        void OnRecvLoginData(protoNewbeeLoginInfoResponse msg);
        void OnRecvLoginReward(protoReceiveNewbeeRewardResponse msg);
    }
    
}
