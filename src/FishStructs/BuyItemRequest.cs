/*
 * Buy-item request that writes uin and then item_typeid between packHeader and packTail. getData
 * reads the two fields back in that order after getHeader.
 */
using UnityEngine;

namespace FishStructs
{	
public class BuyItemRequest: MsgHead
{
	/// <summary>
	/// Sets protocol_id from MsgType, so a new instance carries the buy-item id without the caller
	/// setting it.
	/// </summary>
	public BuyItemRequest() { protocol_id = (uint)MsgType.BUY_ITEM_REQUEST; }
	public uint uin;
	public uint item_typeid;
		
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void packData( ByteArray ba )
	{
		packHeader(ba);
		ba.write( uin );
		ba.write( item_typeid );
		packTail(ba);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void getData( ByteArray ba )
	{
		getHeader(ba);
		ba.read( ref uin );
		ba.read( ref item_typeid );
	}
}
}
