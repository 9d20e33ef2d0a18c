/*
 * Encodes a talent-rank status message: after the header come scheduleId, roomId, uin, result and
 * time, then a tail. getData reads those five fields back in the same order.
 */
using UnityEngine;

namespace FishStructs
{
	public class TalentRankStatus : MsgHead
	{
		public int scheduleId;
		public uint roomId;
		public uint uin;
		public int result;
		public uint time;
		
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(this.scheduleId);
			ba.write(this.roomId);
			ba.write(this.uin);
			ba.write(this.result);
			ba.write(this.time);
			packTail(ba);
		}
		
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out this.scheduleId);
			ba.read(out this.roomId);
			ba.read(out this.uin);
			ba.read(out this.result);
			ba.read(out this.time);
		}
	}
}
