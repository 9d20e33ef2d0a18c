/*
 * Carries base and plus scores, rank, cost type and amount, remaining time, reverse1 and reverse2
 * between the header and tail, and getData reads the eight fields back in the order packData
 * writes them.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class LeaveCompetRespone : MsgHead
	{
		public uint baseScore;
		public uint plusScore;
		public uint rank;
		public int costType;
		public uint costNum;
		public uint leftTime;
		public uint reverse1;
		public string reverse2;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(baseScore);
			ba.write(plusScore);
			ba.write(rank);
			// The write and read lists must stay aligned field for field, because the buffer holds
			// no names and one extra or missing field shifts every value after it.
			ba.write(costType);
			ba.write(costNum);
			ba.write(leftTime);
			ba.write(reverse1);
			ba.write(reverse2);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref baseScore);
			ba.read(ref plusScore);
			ba.read(ref rank);
			ba.read(ref costType);
			ba.read(ref costNum);
			ba.read(ref leftTime);
			ba.read(ref reverse1);
			ba.read(ref reverse2);
		}
	}
}
