/*
 * Asks for a player picture by a uint type and a string. packData writes them between header and
 * tail, and getData reads them back after the header in that order.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class GetPlayerPicRequest : MsgHead
	{
		public GetPlayerPicRequest() { protocol_id = (uint)MsgType.GETPLAYERPICREQUEST; }
		public uint type;

		public string data;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(type);
			ba.write(data);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out type);
			ba.read(out data);
		}
	}
}
