/*
 * Four messages for an order flow: an order request and its response, then a result request and
 * its response. Each packData writes packHeader, then its fields in declaration order, then
 * packTail. Each getData reads the fields back in that same order after getHeader. The byte layout
 * depends only on position, so the pack list and the read list must stay in step.
 */
using UnityEngine;

namespace FishStructs
{	
//百度豆订单请求
public class BaiduTbOrderRequest: MsgHead
{
	public uint		uin;
	/// <summary>
	/// amount is a uint here, while result in the responses is an int. The declared type chooses
	/// the ByteArray overload, so changing a field's type changes the bytes sent for it.
	/// </summary>
	public uint		amount;
	public string  	channel;
	public string  	deviceid;
	public uint		source;
		
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void packData( ByteArray ba )
	{
		packHeader(ba);
		ba.write( uin );
		ba.write( amount );
		ba.write( channel );
		ba.write( deviceid );
		ba.write( source );
		packTail(ba);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void getData( ByteArray ba )
	{
		getHeader(ba);
		ba.read( ref uin );
		ba.read( ref amount );
		ba.read( ref channel );
		ba.read( ref deviceid );
		ba.read( ref source );
	}
}
		
//百度豆订单响应
public class BaiduTbOrderRespone: MsgHead
{
	public int   result;
	public string orderId;
		
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void packData( ByteArray ba )
	{
		packHeader(ba);
		ba.write( result );
		ba.write( orderId );
		packTail(ba);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void getData( ByteArray ba )
	{
		getHeader(ba);
		ba.read( ref result );
		ba.read( ref orderId );
	}
}
	
//百度豆订单结果请求
public class BaiduTbResultRequest: MsgHead
{		
	public string appId;
	public string SdkOrderId;
	public string orderId;
	public string content;
	public string sign;
		
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void packData( ByteArray ba )
	{
		packHeader(ba);
		ba.write( appId );
		ba.write( SdkOrderId );
		ba.write( orderId );
		ba.write( content );
		ba.write( sign );
		packTail(ba);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void getData( ByteArray ba )
	{
		getHeader(ba);
		ba.read( ref appId );
		ba.read( ref SdkOrderId );
		ba.read( ref orderId );
		ba.read( ref content );
		ba.read( ref sign );
	}
}
	
//百度豆订单结果响应
public class BaiduTbResultRespone: MsgHead
{
	/// <summary>
	/// This response orders its fields as result, sign, appId, while the request starts with appId.
	/// Only the pack and get methods within each class have to agree with each other, not the two
	/// classes.
	/// </summary>
	public int  result;
	public string sign;
	public string appId;
		
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void packData( ByteArray ba )
	{
		packHeader(ba);
		ba.write( result );
		ba.write( sign );
		ba.write( appId );
		packTail(ba);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void getData( ByteArray ba )
	{
		getHeader(ba);
		ba.read( ref result );
		ba.read( ref sign );
		ba.read( ref appId );
	}
}
}
