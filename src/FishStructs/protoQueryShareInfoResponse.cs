using UnityEngine;

//分享信息
namespace FishStructs
{
    /// <summary>
    /// Share statistics reply; four counters, then the two reserved fields, in this order on both
    /// sides.
    /// </summary>
    public class protoQueryShareInfoResponse : MsgHead
    {
	    public uint      shareNum;		//已分享数
	    public uint      leftCanSharNum;		//剩余能分享数
	    public uint      receivedCoin;		//已经领取的金币
	    public uint      leftCanReceiveCoin;		//剩余能领取的金币
	    public uint      reverse1;		//预留字段1
	    public string      reverse2;		//预留字段2

	    public override void packData(ByteArray ba)
	    {
            packHeader(ba);
		    ba.write(shareNum);		//write int    protocal=value
            ba.write(leftCanSharNum);		//write int    protocal=value
            ba.write(receivedCoin);		//write int    protocal=value
            ba.write(leftCanReceiveCoin);		//write int    protocal=value
            ba.write(reverse1);		//write int    protocal=value
            // reverse2 is the only string and is written last, so the numeric fields before it sit
            // at the same offsets whatever its length.
            ba.write(reverse2);		//write string    protocal=value
            packTail(ba);//write protocal and validdata length 
	    }
	    public override void getData(ByteArray ba)
	    {	
            // Reads must mirror packData exactly; a missing or extra read misaligns every field
            // after it.
            getHeader(ba);
		    ba.read(ref shareNum);		//read int //已分享数
            ba.read(ref leftCanSharNum);		//read int //剩余能分享数
            ba.read(ref receivedCoin);		//read int //已经领取的金币
            ba.read(ref leftCanReceiveCoin);		//read int //剩余能领取的金币
            ba.read(ref reverse1);		//read int //预留字段1
            ba.read(ref reverse2);		//read string //预留字段2

	    }
    }
}
