/*
 * Clan crystal rank reply: a type, a count-prefixed list of clan entries and a trailing
 * canApplyNum. packData writes the list length first so getData knows how many entries to read,
 * and each entry's seven fields go in one fixed order on both sides.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class protoClanCrystalRankResponse : MsgHead
	{
		public uint type;

		public List<ClanCrystalRankInfo> infoList = new List<ClanCrystalRankInfo>();

		public uint canApplyNum;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(type);
			// The count goes before the entries; with an empty list only 0 is written before
			// canApplyNum.
			uint count = (uint)infoList.Count;
			ba.write(count);
			foreach (ClanCrystalRankInfo info in infoList)
			{
				ba.write(info.clanId);
				ba.write(info.clanName);
				ba.write(info.clanPic);
				ba.write(info.crystal);
				ba.write(info.clanNotice);
				ba.write(info.isApply);
				ba.write(info.reverse1);
			}
			ba.write(canApplyNum);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref type);
			uint count = 0u;
			ba.read(ref count);
			for (uint i = 0u; i < count; i++)
			{
				ClanCrystalRankInfo info = new ClanCrystalRankInfo();
				ba.read(ref info.clanId);
				ba.read(ref info.clanName);
				ba.read(ref info.clanPic);
				ba.read(ref info.crystal);
				ba.read(ref info.clanNotice);
				ba.read(ref info.isApply);
				ba.read(ref info.reverse1);
				// Decoded entries are appended, so a second getData call on the same object keeps
				// the earlier entries.
				infoList.Add(info);
			}
			ba.read(ref canApplyNum);
		}
	}
}
