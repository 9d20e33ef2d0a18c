/*
 * Asks the game server to grant the reward for one data entry of an activity, on behalf of the
 * current user's uin.
 */
using QWData;
using ValbeRo;
using UnityEngine;
using FishStructs;

namespace QWData
{
    public class ReqGetReward : ReqmsgBase
    {
        public void req(uint activityId, uint dataId)
        {
            GetOperateActivityRequest request = new GetOperateActivityRequest();
            request.uin = DataModule<DataUser>.instance.uin;
            request.acti_id = activityId;
            request.data_id = dataId;
            send(request, SEVER_TYPE.GAME_SERVER);
        }
    }
}
