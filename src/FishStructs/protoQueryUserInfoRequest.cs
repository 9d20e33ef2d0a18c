using UnityEngine;

namespace FishStructs
{
    //20151026添加查询玩家的用户信息
    public class protoQueryUserInfoRequest : MsgHead
    {
	    public protoQueryUserInfoRequest() { protocol_id = (uint)MsgType.QUERY_USER_INFO_REQUEST; }
	    /// <summary>
	    /// The only body field; it sits between the header and the trailer.
	    /// </summary>
	    public uint      uin;		//玩家ID

	    public override void packData(ByteArray ba)
	    {	packHeader(ba);
		    ba.write(uin);		//write int    protocal=value
		    packTail(ba);//write protocal and validdata length 
	    }
	    public override void getData(ByteArray ba)
	    {	
            getHeader(ba);
		    ba.read(ref uin);		//read int // 玩家ID

	    }
    }
}
