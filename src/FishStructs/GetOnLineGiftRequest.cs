/*
 * Frames a request with two uints, uin and then id, between the shared header and tail. getData
 * reads the header, uin and id in that order and reads no tail.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class GetOnLineGiftRequest : MsgHead
	{
		public uint uin;

		public uint id;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(id);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out uin);
			ba.read(out id);
		}
	}
}
