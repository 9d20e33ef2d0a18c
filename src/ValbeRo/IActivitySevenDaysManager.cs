using FishStructs;
using MiniJSON;
using LitJson;
using LitJson.Assist;

namespace ValbeRo
{
    public interface IActivitySevenDaysManager
    {
        void OnRecvLoginData(protoNewbeeLoginInfoResponse msg);
        void OnRecvLoginReward(protoReceiveNewbeeRewardResponse msg);
    }
    
}
