/*
 * Challenge status notification carrying room, schedule, status, a begin time as text, duration,
 * number and room type. Build it from received bytes to decode at once, or fill the fields and
 * call packData; both methods walk the fields in one fixed order after the header.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class protoChallengeStatusNotify : MsgHead
	{
		public protoChallengeStatusNotify() { }
		public protoChallengeStatusNotify(byte[] data) { getData(new ByteArray(data)); }

		public uint roomId;

		public uint scheduleId;

		public int status;

		public string beginTime;

		public uint duration;

		public uint number;

		public uint roomType;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(roomId);
			ba.write(scheduleId);
			ba.write(status);
			// beginTime is the one string among numeric fields, and its place in the sequence must
			// stay the same in getData.
			ba.write(beginTime);
			ba.write(duration);
			ba.write(number);
			ba.write(roomType);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref roomId);
			ba.read(ref scheduleId);
			ba.read(ref status);
			ba.read(ref beginTime);
			ba.read(ref duration);
			ba.read(ref number);
			ba.read(ref roomType);
		}
	}
}
