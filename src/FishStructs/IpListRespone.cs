/*
 * Encodes a list of strings as a uint count followed by each string, placed between the header and
 * tail, and getData rebuilds the list from that count.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class IpListRespone : MsgHead
	{
		public List<string> ipList = new List<string>();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			uint length = (uint)ipList.Count;
			// Without this count, getData could not tell where the strings end.
			ba.write(length);
			foreach (string item in ipList)
			{
				ba.write(item);
			}
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			uint length = 0;
			getHeader(ba);
			length = 0u;
			ba.read(ref length);
			// Each string read is added to ipList, which is not cleared first; a count of zero
			// leaves the list unchanged.
			for (uint i = 0; i < length; i++)
			{
				string item = string.Empty;
				ba.read(ref item);
				ipList.Add(item);
			}
		}
	}
}
