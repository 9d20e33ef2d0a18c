/*
 * Returns nine fields (schedule, room, player, flag, time, current and maximum counts, and cost
 * type and amount), packed between header and tail in declaration order and read back by getData
 * in that same order.
 */
namespace FishStructs {
using System.Runtime.CompilerServices;

public class TalentLookRespone : MsgHead {

	public int scheduleId ;
	public uint roomId ;
	public uint uin ;
	public int flag ;
	public uint time ;
	public int curNum ;
	public int maxNum ;
	public int costType ;
	public uint costNum ;

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void packData(ByteArray ba) {
		packHeader(ba);
		// Fields carry no tags and are matched only by position, so any change to this write order
		// needs the same change in getData.
		ba.write(scheduleId);
		ba.write(roomId);
		ba.write(uin);
		ba.write(flag);
		ba.write(time);
		ba.write(curNum);
		ba.write(maxNum);
		ba.write(costType);
		ba.write(costNum);
		packTail(ba);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	override public void getData(ByteArray ba) {
		getHeader(ba);
		ba.read(ref scheduleId);
		ba.read(ref roomId);
		ba.read(ref uin);
		ba.read(ref flag);
		ba.read(ref time);
		ba.read(ref curNum);
		ba.read(ref maxNum);
		ba.read(ref costType);
		ba.read(ref costNum);
	}

}

}
