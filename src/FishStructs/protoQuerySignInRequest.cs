using UnityEngine;

namespace FishStructs
{
    /// <summary>
    /// Sign-in query carrying only the player ID between header and trailer.
    /// </summary>
    public class protoQuerySignInRequest : MsgHead
    {
	    public protoQuerySignInRequest() { protocol_id = (uint)MsgType.QUERY_SIGNIN_REQUEST; }
	    public uint      uin;		//玩家ID

	    public override void packData(ByteArray ba)
	    {
            packHeader(ba);
		    ba.write(uin);		//write int    protocal=value
            packTail(ba);//write protocal and validdata length 
	    }
	    public override void getData(ByteArray ba)
	    {
            getHeader(ba);
		    ba.read(ref uin);		//read int //玩家ID

	    }
    }
}
