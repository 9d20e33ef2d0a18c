/*
 * Response with seven-day recharge details: url, leftTime and a counted list of
 * SevenDaysRechargeInfo entries. These are written after packHeader and before packTail and read
 * back in the same order. The byte[] constructor parses a received message at once.
 */
namespace FishStructs
{
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;

	public class protoSevenDaysRechargeInfoResponse : MsgHead
	{
		public protoSevenDaysRechargeInfoResponse() { }
		public protoSevenDaysRechargeInfoResponse(byte[] data) { getData(new ByteArray(data)); }

		public string url;
		public uint leftTime;
		public List<SevenDaysRechargeInfo> vecDailyInfo = new List<SevenDaysRechargeInfo>();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(url);
			ba.write(leftTime);
			uint v_uint = (uint) vecDailyInfo.Count;
			// The count comes first, then six fields per entry, so two days take one count plus
			// twelve values.
			ba.write(v_uint);
			using (List<SevenDaysRechargeInfo>.Enumerator iter = vecDailyInfo.GetEnumerator())
			{
				while (iter.MoveNext())
				{
					SevenDaysRechargeInfo item = iter.Current;
					ba.write(item.day);
					ba.write(item.status);
					ba.write(item.costType);
					ba.write(item.cost);
					ba.write(item.url);
					ba.write(item.rechargeId);
				}
			}
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
        {
			uint v_uint;
			getHeader(ba);
			ba.read(out url);
			ba.read(out leftTime);
			ba.read(out v_uint);
			// Each pass builds a new entry, fills it in the write order and appends it to
			// vecDailyInfo.
			for (uint i = 0; i < v_uint; i++)
			{
				SevenDaysRechargeInfo item = new SevenDaysRechargeInfo();
				ba.read(out item.day);
				ba.read(out item.status);
				ba.read(out item.costType);
				ba.read(out item.cost);
				ba.read(out item.url);
				ba.read(out item.rechargeId);
				vecDailyInfo.Add(item);
			}
		}
	}
}
