using UnityEngine;
using System.Collections.Generic; 

namespace FishStructs
{
    /// <summary>
    /// Treasure-chest reply: five fixed uint fields, then two count-prefixed lists in this order.
    /// </summary>
    public class protoQueryTreasureChestInfoResponse : MsgHead
    {
	    public protoQueryTreasureChestInfoResponse() { }
	    public protoQueryTreasureChestInfoResponse(byte[] data) { getData(new ByteArray(data)); }

	    public uint      lottery_id;		//活动ID
	    public uint      leftTimes;		//剩余次数
	    public uint      limitVipMin;		//vip限制
	    public uint      limitLevelMin;		//炮台等级限制
	    public uint      limitTotalRechargeMin;		//充值的最少金额
	    /// <summary>
	    /// Holds bare uint values; each is written with no per-element header.
	    /// </summary>
	    public List<uint> vecRewardInfo = new List<uint>(); //奖励历史的coin,20150918，这一协议返回给客户端的内容与获取协议，但是客户端已经封装好了，所以用一下
	    public List<TreasureChestCostInfo> constInfo = new List<TreasureChestCostInfo>(); 

	    public override void packData(ByteArray ba)
	    {	
            packHeader(ba);
		    ba.write(lottery_id);		//write int    protocal=value
            ba.write(leftTimes);		//write int    protocal=value
            ba.write(limitVipMin);		//write int    protocal=value
            ba.write(limitLevelMin);		//write int    protocal=value
            ba.write(limitTotalRechargeMin);		//write int    protocal=value
            // Each list writes its own count first; with both lists empty the body ends with two
            // zero counts.
            uint vecRewardInfoCount = (uint)vecRewardInfo.Count;
            ba.write(vecRewardInfoCount); //write int vecRewardInfo.count
            foreach(uint value in vecRewardInfo)
                ba.write(value);
            uint constInfoCount = (uint)constInfo.Count;
            ba.write(constInfoCount); //write int constInfo.count
            // Each cost entry is two fields, costType then cost; getData reads them in the same
            // order.
            foreach(TreasureChestCostInfo value in constInfo) {
                ba.write(value.costType);		//write int       
                ba.write(value.cost);		//write int       
            }

		    packTail(ba);//write protocal and validdata length 
	    }

	    public override void getData(ByteArray ba) {
		    getHeader(ba);
		    ba.read(ref lottery_id);		//read int // 活动ID
		    ba.read(ref leftTimes);		//read int // 剩余次数
		    ba.read(ref limitVipMin);		//read int // 必须达到的vip级别
		    ba.read(ref limitLevelMin);		//read int // 必须达到的炮台等级
		    ba.read(ref limitTotalRechargeMin);		//read int // 玩家自从开始充值以来，可充值的最少金额
            {//read int vecRewardInfo
			    uint vecRewardInfo_elem;
			    uint vecRewardInfoCount = 0;
                ba.read(ref vecRewardInfoCount); 
                // The loop length comes straight from the buffer with no upper bound check.
                for (uint c = 0; c < vecRewardInfoCount; c++) {
				    // Reset each pass; the read overwrites it anyway, so this only gives a known
				    // starting value.
				    vecRewardInfo_elem = 0;
				    ba.read(ref vecRewardInfo_elem);
				    vecRewardInfo.Add(vecRewardInfo_elem);
                }
            }
            {//read messageclass constInfo
			    TreasureChestCostInfo new_item;
			    uint constInfoCount = 0;
                ba.read(ref constInfoCount); 
                for (uint c = 0; c < constInfoCount; c++) {
				    new_item = new TreasureChestCostInfo();			
				    ba.read(ref new_item.costType);		//read int   
				    ba.read(ref new_item.cost);		//read int   
				    constInfo.Add(new_item);
                }
            }
	    }
    }
}
