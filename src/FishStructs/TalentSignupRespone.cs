/*
 * Encodes the sign-up reply: scheduleId, roomId, uin and result between header and tail, which
 * getData decodes in the same sequence. Reordering either method alone would misalign every field
 * that follows.
 */
using UnityEngine;

namespace FishStructs
{
	public class TalentSignupRespone : MsgHead
	{
		public int scheduleId;
		public uint roomId;
		public uint uin;
		public int result;
		
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(this.scheduleId);
			ba.write(this.roomId);
			ba.write(this.uin);
			ba.write(this.result);
			packTail(ba);
		}
		
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out this.scheduleId);
			ba.read(out this.roomId);
			ba.read(out this.uin);
			ba.read(out this.result);
		}
	}
}
