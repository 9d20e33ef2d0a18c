/*
 * Message pair for a piece-count exchange, where the request carries one uin and the reply carries
 * one number. In each class, packData writes the header, then its single uint field, then the
 * tail. getData reads the header and then that field back in the same order.
 */
using UnityEngine;

namespace FishStructs
{	
public class BillPieceCountRequest: MsgHead
{
	public uint uin;
		
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void packData( ByteArray ba )
	{
		packHeader(ba);
		ba.write( uin );
		packTail(ba);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void getData( ByteArray ba )
	{
		getHeader(ba);
		ba.read( ref uin );
	}
}
		
public class BillPieceCountRespone: MsgHead
{
	public uint		number;
		
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void packData( ByteArray ba )
	{
		packHeader(ba);
		ba.write( number );
		packTail(ba);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void getData( ByteArray ba )
	{
		getHeader(ba);
		ba.read( ref number );
	}
}
}
