using UnityEngine;

namespace FishStructs
{
    /// <summary>
    /// Sign-in reply; nowtime is a 64-bit long, so it takes a wider slot than the uint fields after
    /// it.
    /// </summary>
    public class protoQuerySignInRespone : MsgHead
    {
	    public protoQuerySignInRespone() { }
	    public protoQuerySignInRespone(byte[] data) { getData(new ByteArray(data)); }

	    public long      nowtime;		//当前上海时间
	    public uint      contiTimes;		//连续签到次数
	    public uint      totalTimes;		//总次数
	    public uint      detail;		//[位]1:奇数是铜宝箱; 2:偶数是银宝箱

	    public override void packData(ByteArray ba)
	    {
            packHeader(ba);
		    ba.write(nowtime);		//write longlong    protocal=value
            ba.write(contiTimes);		//write int    protocal=value
            ba.write(totalTimes);		//write int    protocal=value
            // detail is read as a bit field, per its field comment, not as a count.
            ba.write(detail);		//write uint    protocal=value
            packTail(ba);//write protocal and validdata length 
	    }
	    public override void getData(ByteArray ba)
	    {
            getHeader(ba);
		    // Read order matches packData: nowtime, contiTimes, totalTimes, detail.
		    ba.read(ref nowtime);		//read longlong //当前上海时间
            ba.read(ref contiTimes);		//read int //连续签到次数
            ba.read(ref totalTimes);		//read int //总次数
            ba.read(ref detail);		//read uint //[位]1:奇数是铜宝箱; 2:偶数是银宝箱

	    }
    }
}
