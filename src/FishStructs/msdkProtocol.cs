/*
 * Payment-result request and response messages. The request packs thirteen fields, twelve strings
 * and one uint amount, between packHeader and packTail. getData reads them in the identical order
 * after getHeader, and the response carries a single result string. Any field that is added,
 * removed or reordered must change in both methods at once, because the byte stream holds no field
 * names.
 */
using UnityEngine;

namespace FishStructs
{	
//百度移动游戏支付结果请求
public class BaiduMobGamePayResultRequest: MsgHead
{		
	public string		appid;
	public string		orderid;
	public uint			amount;
	public string		unit;
	public string		jfd;
	public string		status;
	public string		paychanne;
	public string		phone;
	public string 		channel;
	public string		from;
	public string  		sign;		
	public string		extchannel;
	public string		cpdefinepart;
		
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void packData( ByteArray ba )
	{
		packHeader(ba);
		ba.write( appid );
		ba.write( orderid );
		// amount is the only non-string field, so it goes through the uint overload of write. It
		// must stay declared as uint so that getData's read matches it.
		ba.write( amount );
		ba.write( unit );
		ba.write( jfd );
		ba.write( status );
		ba.write( paychanne );
		ba.write( phone );
		ba.write( channel );
		ba.write( from );
		ba.write( sign );
		ba.write( extchannel );
		ba.write( cpdefinepart );
		packTail(ba);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void getData( ByteArray ba )
	{
		getHeader(ba);
		ba.read( ref appid );
		ba.read( ref orderid );
		ba.read( ref amount );
		ba.read( ref unit );
		ba.read( ref jfd );
		ba.read( ref status );
		ba.read( ref paychanne );
		ba.read( ref phone );
		ba.read( ref channel );
		ba.read( ref from );
		ba.read( ref sign );
		ba.read( ref extchannel );
		ba.read( ref cpdefinepart );
	}
}
	
//百度移动游戏支付结果响应
public class BaiduMobGamePayResultRespone: MsgHead
{
	public string result;
		
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void packData( ByteArray ba )
	{
		packHeader(ba);
		ba.write( result );
		packTail(ba);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void getData( ByteArray ba )
	{
		getHeader(ba);
		ba.read( ref result );
	}
}
}
