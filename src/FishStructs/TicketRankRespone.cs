/*
 * Carries the ticket ranking: a UInt32 count, that many RankInfo entries of uin, rank, nick, score
 * and begin_time, and then the standalone rank field. packData places all of it between header and
 * tail, and the byte[] constructor decodes a received buffer at once.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace FishStructs
{
	public class TicketRankRespone : MsgHead
	{
		public TicketRankRespone() { }
		public TicketRankRespone(byte[] data) { getData(new ByteArray(data)); }

		public List<RankInfo> rank_list;
		public uint rank;
		
		public override void packData(ByteArray ba)
		{
			UInt32 rank_list_Count = 0;
			if( rank_list != null )
			{
				rank_list_Count = (UInt32)rank_list.Count;
			}
			packHeader(ba);
			ba.write(rank_list_Count);
			foreach( RankInfo item in rank_list )
			{
				ba.write(item.uin);
				ba.write(item.rank);
				ba.write(item.nick);
				ba.write(item.score);
				ba.write(item.begin_time);
			}
			ba.write(rank);
			packTail(ba);
		}
		
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			rank_list = new List<RankInfo>();
			UInt32 rank_list_Count = 0;
			UInt32 index_rank_list;
			ba.read(out rank_list_Count);
			for(index_rank_list = 0; index_rank_list < rank_list_Count; index_rank_list++)
			{
				RankInfo rank_list_item = new RankInfo();
				ba.read(out rank_list_item.uin);
				ba.read(out rank_list_item.rank);
				ba.read(out rank_list_item.nick);
				ba.read(out rank_list_item.score);
				ba.read(out rank_list_item.begin_time);
				rank_list.Add(rank_list_item);
			}
			// The standalone rank is read only after every list entry has been consumed, because
			// it follows the list in the packed stream.
			ba.read(out this.rank);
		}
	}
}
