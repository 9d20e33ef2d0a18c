/*
 * Encodes a talent sign-up request of scheduleId, roomId, uin and nick between header and tail.
 * getData must read the fields in exactly the order packData writes them.
 */
using UnityEngine;

namespace FishStructs
{
	public class TalentSignupRequest : MsgHead
	{
		public int scheduleId;
		public uint roomId;
		public uint uin;
		public string nick;
		
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(this.scheduleId);
			ba.write(this.roomId);
			ba.write(this.uin);
			ba.write(this.nick);
			packTail(ba);
		}
		
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out this.scheduleId);
			ba.read(out this.roomId);
			ba.read(out this.uin);
			ba.read(out this.nick);
		}
	}
}
