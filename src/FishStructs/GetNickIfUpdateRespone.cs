/*
 * Carries one number as a reply. The byte[] constructor decodes at once through getData, which
 * reads the header and then number in the order packData writes them.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class GetNickIfUpdateRespone : MsgHead
	{
		public GetNickIfUpdateRespone() { }
		public GetNickIfUpdateRespone(byte[] data) { getData(new ByteArray(data)); }

		public uint number;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(number);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out number);
		}
	}
}
