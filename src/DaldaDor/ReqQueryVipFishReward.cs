/*
 * Prepares the VIP reward ticket count query with the current uin. The uin is taken from DataUser
 * when the object is constructed and held in msg.
 */
using ValbeRo;
using UnityEngine;
using QWData;

/************************************************************************/
/*   查询VIP用户6条捕鱼奖券券道具个数                                                                   */
/************************************************************************/
namespace DaldaDor
{ 
	public class ReqQueryVipFishReward : ReqmsgBase
	{
        public ReqQueryVipFishReward()
        {
            FishStructs.QueryVipFishRewardRequest req = new FishStructs.QueryVipFishRewardRequest();
            req.uin = DataModule<DataUser>.instance.uin;
            msg = req;
        }
    }
}
