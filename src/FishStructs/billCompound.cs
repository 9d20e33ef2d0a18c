/*
 * Request and response pair for combining an item: the request sends uin and itemid, and the reply
 * returns flag and number. packData writes the header, the fields and then the tail. getData reads
 * the fields in the same order after getHeader, so both methods must list the fields identically.
 */
using UnityEngine;

namespace FishStructs
{	
public class BillCompoundRequest: MsgHead
{
	public uint		uin;
	public uint		itemid;
		
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void packData( ByteArray ba )
	{
		packHeader(ba);
		ba.write( uin );
		ba.write( itemid );
		packTail(ba);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void getData( ByteArray ba )
	{
		getHeader(ba);
		ba.read( ref uin );
		ba.read( ref itemid );
	}
}
		
public class BillCompoundRespone: MsgHead
{
	public uint		flag;
	public uint		number;
		
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void packData( ByteArray ba )
	{
		packHeader(ba);
		// flag comes before number in the byte stream. Swapping these two writes without also
		// swapping the reads in getData would put each value into the other field.
		ba.write( flag );
		ba.write( number );
		packTail(ba);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void getData( ByteArray ba )
	{
		getHeader(ba);
		ba.read( ref flag );
		ba.read( ref number );
	}
}	
}
