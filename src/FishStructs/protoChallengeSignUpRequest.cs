/*
 * Challenge sign-up request; packData writes the header, uin, roomId and scheduleId, then the
 * tail, and getData reads the header and the same three fields back in that order.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class protoChallengeSignUpRequest : MsgHead
	{
		public protoChallengeSignUpRequest() { protocol_id = (uint)MsgType.CHALLENGE_SIGNUP_REQUEST; }
		public uint uin;

		public uint roomId;

		public uint scheduleId;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			// Field order here must match the reads in getData, or every later field decodes from
			// the wrong bytes.
			ba.write(uin);
			ba.write(roomId);
			ba.write(scheduleId);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref roomId);
			ba.read(ref scheduleId);
		}
	}
}
