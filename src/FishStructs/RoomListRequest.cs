/*
 * Holds three uint fields, uin, game_typeid and area_typeid, packed between the header and the
 * tail. The constructor sets protocol_id to MsgType.ROOMLISTREQUEST, and both methods keep the
 * fields in that order.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class RoomListRequest : MsgHead {
		public RoomListRequest():base(){
			protocol_id = (uint)MsgType.ROOMLISTREQUEST;
		}
		public uint uin;
		public uint game_typeid;
		public uint area_typeid;
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void packData(ByteArray ba)
	{
		packHeader(ba);
		ba.write(uin);
		ba.write(game_typeid);
		ba.write(area_typeid);
		packTail(ba);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void getData(ByteArray ba)
	{
		getHeader(ba);
		ba.read(ref uin);
		ba.read(ref game_typeid);
		ba.read(ref area_typeid);
	}
	}
}
