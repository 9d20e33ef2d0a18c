/*
 * Decodes the VIP reward ticket query response and writes its ticket count straight into the
 * shared DataUser instance, replacing any earlier value there.
 */
using ValbeRo;
using QWData;
using LitJson;
using UnityEngine;

/************************************************************************/
/*   查询VIP用户6条捕鱼奖券券道具个数的响应                                                                   */
/************************************************************************/
namespace DaldaDor
{
    public class RecvQueryVipFishReward : RecvmsgBase
    {

        protected override bool onRecv()
        {
            FishStructs.QueryVipFishRewardRespone rsp = new FishStructs.QueryVipFishRewardRespone(msgdata);
            DataUser.instance.FishRewardTicketNum = rsp.ticket;
            return true;
        }
    }

}
