/*
 * Encodes a talent-rank query as a message header, then scheduleId, roomId and uin, then a tail;
 * getData reads those fields back in the same order.
 */
using UnityEngine;

namespace FishStructs
{
	public class TalentRankRequest : MsgHead
	{
		public int scheduleId;
		public uint roomId;
		public uint uin;
		
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(this.scheduleId);
			ba.write(this.roomId);
			ba.write(this.uin);
			packTail(ba);
		}
		
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out this.scheduleId);
			ba.read(out this.roomId);
			ba.read(out this.uin);
		}
	}
}
