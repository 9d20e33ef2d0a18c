/*
 * Encodes and decodes a request carrying one uin. The constructor sets the message type, packData
 * writes header, uin and tail, and getData reads the header and then uin.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class GetNickIfUpdateRequest : MsgHead
	{
		public GetNickIfUpdateRequest() { protocol_id = (uint)MsgType.GETNICKIFUPDATEREQUEST; }
		public uint uin;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out uin);
		}
	}
}
