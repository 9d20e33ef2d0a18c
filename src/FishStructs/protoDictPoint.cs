/*
 * Serializes a point query for a uin and its reply of a signed result and seven unsigned counters.
 * The reply packs and reads these eight values in one fixed order after the header.
 */
using FishStructs;

namespace FishStructs
{
	public class protoDictPointRequest : MsgHead
	{
		public uint uin;

		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
		}
	}
	public class protoDictPointResponse : MsgHead
	{
		public int result;

		public uint curLevelPoint;

		public uint nextLevelPoint;

		public uint curLevelTimes;

		public uint nextLevelTimes;

		public uint curLevelTotalTimes;

		public uint nextLevelTotalTimes;

		public uint totalPresentedTimes;

		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			ba.write(curLevelPoint);
			ba.write(nextLevelPoint);
			ba.write(curLevelTimes);
			ba.write(nextLevelTimes);
			ba.write(curLevelTotalTimes);
			ba.write(nextLevelTotalTimes);
			ba.write(totalPresentedTimes);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			// All seven values after result are uints, so swapping two reads would silently
			// exchange their values rather than fail.
			ba.read(ref result);
			ba.read(ref curLevelPoint);
			ba.read(ref nextLevelPoint);
			ba.read(ref curLevelTimes);
			ba.read(ref nextLevelTimes);
			ba.read(ref curLevelTotalTimes);
			ba.read(ref nextLevelTotalTimes);
			ba.read(ref totalPresentedTimes);
		}
	}
}
