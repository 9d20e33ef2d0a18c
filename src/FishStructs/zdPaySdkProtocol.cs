/*
 * Payment-result request and response messages for a second payment path. The request packs twelve
 * fields between packHeader and packTail: all strings except the uint amount and the int result.
 * getData reads them back in the same order after getHeader, and the response holds one result
 * string.
 */
using UnityEngine;

namespace FishStructs
{	
public class BaiduPayResultRequest: MsgHead
{
	public string		api_key;
	public string		user_id;
	public string		server_id;
	public string  		timestamp;
	public string		order_id;
	public string  		wanba_oid;		
	public uint  		amount;
	public string  		currency;
	public int			result;
	public string  		back_send;
	public string  		return_attach;
	public string 		sign;
		
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void packData( ByteArray ba )
	{
		packHeader(ba);
		ba.write( api_key );
		ba.write( user_id );
		ba.write( server_id );
		ba.write( timestamp );
		ba.write( order_id );
		ba.write( wanba_oid );
		// timestamp is stored as a string, while amount and result use the numeric overloads.
		// amount is unsigned and result is signed, so each must stay paired with a read of the
		// same type.
		ba.write( amount );
		ba.write( currency );
		ba.write( result );
		ba.write( back_send );
		ba.write( return_attach );
		ba.write( sign );
		packTail(ba);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void getData( ByteArray ba )
	{
		getHeader(ba);
		ba.read( ref api_key );
		ba.read( ref user_id );
		ba.read( ref server_id );
		ba.read( ref timestamp );
		ba.read( ref order_id );
		ba.read( ref wanba_oid );
		ba.read( ref amount );
		ba.read( ref currency );
		ba.read( ref result );
		ba.read( ref back_send );
		ba.read( ref return_attach );
		ba.read( ref sign );
	}
}
		
public class BaiduPayResultRespone: MsgHead
{
	/// <summary>
	/// This result is a string, unlike the int result inside the request.
	/// </summary>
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
