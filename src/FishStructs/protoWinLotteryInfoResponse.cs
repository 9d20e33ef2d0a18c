/*
 * Carries a list of lottery-win strings. It is written as a header, a uint count, each string and
 * a tail, and read back as header, count and strings.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class protoWinLotteryInfoResponse : MsgHead
	{
		public protoWinLotteryInfoResponse() { }
		/// <summary>
		/// This works because field initializers run before the constructor body, so the list
		/// already exists when getData fills it.
		/// </summary>
		public protoWinLotteryInfoResponse(byte[] data) { getData(new ByteArray(data)); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			// The count goes first so that the reader knows how many strings follow.
			uint value2 = (uint)this.vecWinLotteryInfo.Count;
			ba.write(value2);
			foreach (string value in this.vecWinLotteryInfo)
			{
				ba.write(value);
			}
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			uint num = 0u;
			ba.read(ref num);
			// Items are appended, not replaced, so a second getData call on the same object adds
			// duplicates after the earlier entries.
			for (uint num2 = 0u; num2 < num; num2 += 1u)
			{
				string item = string.Empty;
				ba.read(ref item);
				this.vecWinLotteryInfo.Add(item);
			}
		}

		public List<string> vecWinLotteryInfo = new List<string>();
	}
}
