/*
 * Encodes area_typeid, then a uint count, then that many RoomListData entries of seventeen fields
 * each. packData takes the count from room_data, and getData reads it back to rebuild the entries.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class RoomListRespone : MsgHead {
		public RoomListRespone(byte[] data) : this() { getData(new ByteArray(data)); }

		public RoomListRespone():base(){
		}
		public uint area_typeid;
		/// <summary>
		/// getData appends to this list without clearing it, so decoding into an instance that
		/// already holds rooms keeps the old entries in front.
		/// </summary>
		public List<RoomListData> room_data = new List<RoomListData>();
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void packData(ByteArray ba)
	{
		packHeader(ba);
		ba.write(area_typeid);
		// The count goes before the entries so the reader knows how many to loop over; an empty
		// list writes 0 and no entries.
		uint _count = (uint)room_data.Count;
		ba.write(_count);
		foreach (RoomListData n in room_data)
		{
			ba.write(n.room_id);
			ba.write(n.room_name);
			ba.write(n.room_flag);
			ba.write(n.online_numbers);
			ba.write(n.mincoin);
			ba.write(n.gunlist);
			ba.write(n.chage_count);
			ba.write(n.maxchage_count);
			ba.write(n.openflag);
			ba.write(n.lefttime);
			ba.write(n.endtime);
			ba.write(n.nexttime);
			ba.write(n.staytime);
			ba.write(n.cur_cost);
			ba.write(n.cur_score);
			ba.write(n.user_score);
			ba.write(n.user_ranking);
		}
		packTail(ba);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void getData(ByteArray ba)
	{
		// Holds the count read from the buffer; a value of 2, for example, reads 34 field values
		// and adds two entries.
		uint _num = 0;
		getHeader(ba);
		ba.read(ref area_typeid);
		ba.read(ref _num);
		for (uint _count = 0; _count < _num; _count++)
		{
			RoomListData n = new RoomListData();
			ba.read(ref n.room_id);
			ba.read(ref n.room_name);
			ba.read(ref n.room_flag);
			ba.read(ref n.online_numbers);
			ba.read(ref n.mincoin);
			ba.read(ref n.gunlist);
			ba.read(ref n.chage_count);
			ba.read(ref n.maxchage_count);
			ba.read(ref n.openflag);
			ba.read(ref n.lefttime);
			ba.read(ref n.endtime);
			ba.read(ref n.nexttime);
			ba.read(ref n.staytime);
			ba.read(ref n.cur_cost);
			ba.read(ref n.cur_score);
			ba.read(ref n.user_score);
			ba.read(ref n.user_ranking);
			room_data.Add(n);
		}
	}
	}
}
