/*
 * Writes source, channel and version between the header and tail, and getData reads them back
 * after the header in that same order.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class IpListRequest : MsgHead
	{
		public uint source;
		public string channel;
		public uint version;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(source);
			ba.write(channel);
			ba.write(version);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref source);
			ba.read(ref channel);
			ba.read(ref version);
		}
	}
}
