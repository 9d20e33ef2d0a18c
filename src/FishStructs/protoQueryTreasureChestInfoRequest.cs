using UnityEngine;

//查询宝箱活动的相关信息
namespace FishStructs
{
    /// <summary>
    /// Treasure-chest info query for one player and one activity; uin is written before lottery_id,
    /// and getData keeps that order.
    /// </summary>
    public class protoQueryTreasureChestInfoRequest : MsgHead
    {
	    public protoQueryTreasureChestInfoRequest() { protocol_id = (uint)MsgType.QUERY_TREASURE_CHEST_INFO_REQUEST; }
	    public uint      uin;		//玩家ID
	    public uint      lottery_id;		//活动ID

	    public override void packData(ByteArray ba)
	    {
            packHeader(ba);
		    ba.write(uin);		//write int    protocal=value
            ba.write(lottery_id);		//write int    protocal=value
            packTail(ba);//write protocal and validdata length 
	    }
	    public override void getData(ByteArray ba)
	    {	
            getHeader(ba);
		    ba.read(ref uin);		//read int // 玩家ID
            ba.read(ref lottery_id);		//read int // 活动ID

	    }
    }
}
