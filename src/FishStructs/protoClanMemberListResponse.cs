/*
 * Clan member list reply: a result code, elderId, page and totalpage, then a count followed by
 * that many eight-field member entries. packData derives the count from infoList, and getData
 * reads the count and builds one MemberInfo per entry. Nothing is written after the list except
 * the tail.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class protoClanMemberListResponse : MsgHead
	{
		public int result;

		public uint elderId;

		public uint page;

		public uint totalpage;

		public List<MemberInfo> infoList = new List<MemberInfo>();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			ba.write(elderId);
			ba.write(page);
			ba.write(totalpage);
			// For three members this writes 3, then 24 member values: uin through time for the
			// first member, then the second, then the third.
			uint count = (uint)infoList.Count;
			ba.write(count);
			foreach (MemberInfo member in infoList)
			{
				ba.write(member.uin);
				ba.write(member.img);
				ba.write(member.name);
				ba.write(member.status);
				ba.write(member.activehistory);
				ba.write(member.activetoday);
				ba.write(member.vip);
				ba.write(member.time);
			}
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref result);
			ba.read(ref elderId);
			ba.read(ref page);
			ba.read(ref totalpage);
			uint count = 0u;
			ba.read(ref count);
			for (uint i = 0u; i < count; i++)
			{
				MemberInfo member = new MemberInfo();
				ba.read(ref member.uin);
				ba.read(ref member.img);
				ba.read(ref member.name);
				ba.read(ref member.status);
				ba.read(ref member.activehistory);
				ba.read(ref member.activetoday);
				ba.read(ref member.vip);
				ba.read(ref member.time);
				// Members are appended to the existing list, so calling getData twice on one
				// object adds to the earlier entries.
				infoList.Add(member);
			}
		}
	}
}
