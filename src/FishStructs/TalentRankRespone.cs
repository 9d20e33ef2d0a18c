/*
 * Carries a ranking list and a uin. packData writes the header, a UInt32 entry count, each entry's
 * five fields, then uin and a tail; getData reads them back in that same order.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace FishStructs
{
	public class TalentRankRespone : MsgHead
	{
		public List<NewRankInfoVip> rankList;
		public uint uin;
		
		public override void packData(ByteArray ba)
		{
			UInt32 rankList_Count = 0;
			if( rankList != null )
			{
				rankList_Count = (UInt32)rankList.Count;
			}
			packHeader(ba);
			// The count goes ahead of the entries so the reader knows how many to decode. The
			// per-entry field order here must match getData exactly, or every later field is
			// misread.
			ba.write(rankList_Count);
			foreach( NewRankInfoVip item in rankList )
			{
				ba.write(item.uin);
				ba.write(item.nick);
				ba.write(item.score);
				ba.write(item.rank);
				ba.write(item.vip);
			}
			ba.write(uin);
			packTail(ba);
		}
		
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			// Each decode replaces rankList with a fresh list, so a reused instance keeps no
			// entries from an earlier message. A count of 0 yields an empty list rather than null.
			rankList = new List<NewRankInfoVip>();
			UInt32 rankList_Count = 0;
			UInt32 index_rankList;
			ba.read(out rankList_Count);
			for(index_rankList = 0; index_rankList < rankList_Count; index_rankList++)
			{
				NewRankInfoVip rankList_item = new NewRankInfoVip();
				ba.read(out rankList_item.uin);
				ba.read(out rankList_item.nick);
				ba.read(out rankList_item.score);
				ba.read(out rankList_item.rank);
				ba.read(out rankList_item.vip);
				rankList.Add(rankList_item);
			}
			ba.read(out this.uin);
		}
	}
}
