/*
 * Challenge sign-up reply; the byte[] constructor decodes a received buffer at once through
 * getData, which reads the header and then six fields in the exact order packData writes them.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class protoChallengeSignUpResponse : MsgHead
	{
		public protoChallengeSignUpResponse() { }
		public protoChallengeSignUpResponse(byte[] data) { getData(new ByteArray(data)); }

		public int result;

		public uint roomId;

		public uint scheduleId;

		public uint cost;

		public uint costType;

		public uint number;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			ba.write(roomId);
			ba.write(scheduleId);
			ba.write(cost);
			ba.write(costType);
			ba.write(number);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			// Each read fills a field by ref in the order packData wrote it, so reordering either
			// side misaligns every field after the change.
			ba.read(ref result);
			ba.read(ref roomId);
			ba.read(ref scheduleId);
			ba.read(ref cost);
			ba.read(ref costType);
			ba.read(ref number);
		}
	}
}
