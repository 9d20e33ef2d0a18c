/*
 * Serializes and parses the reply to entering a game room. packData writes the header, the room
 * fields, a count-prefixed list of player records, the closing fields and then the tail. getData
 * reads the same fields back in the same order, so the two methods must change together. The
 * byte[] constructor wraps the bytes in a ByteArray and parses them at once.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class IntoGameRespone : MsgHead
	{
		public IntoGameRespone() { }
		/// <summary>
		/// The userdata initializer has already run at this point, so getData can add players to a
		/// non-null list.
		/// </summary>
		public IntoGameRespone(byte[] data) { getData(new ByteArray(data)); }

		public short intoroom_flag;
		public uint room_id;
		public List<GameUserData> userdata = new List<GameUserData>();
		public uint maxscore;
		public uint lefttime;
		public byte shooting;
		public uint shootingCondition;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(intoroom_flag);
			ba.write(room_id);
			// The count goes before the records so getData knows how many six-field records to
			// read; for example, two players give a count of 2 followed by twelve values.
			uint length = (uint)userdata.Count;
			ba.write(length);
			foreach (GameUserData current in userdata)
			{
				ba.write(current.uin);
				ba.write(current.name);
				ba.write(current.seatid);
				ba.write(current.bullet);
				ba.write(current.gunid);
				ba.write(current.score);
			}
			ba.write(maxscore);
			ba.write(lefttime);
			ba.write(shooting);
			ba.write(shootingCondition);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			uint length = 0;
			getHeader(ba);
			ba.read(ref intoroom_flag);
			ba.read(ref room_id);
			length = 0u;
			ba.read(ref length);
			// A count of zero skips the loop, and records are added to whatever userdata already
			// holds.
			for (uint i = 0; i < length; i++)
			{
				GameUserData item = new GameUserData();
				ba.read(ref item.uin);
				ba.read(ref item.name);
				ba.read(ref item.seatid);
				ba.read(ref item.bullet);
				ba.read(ref item.gunid);
				ba.read(ref item.score);
				userdata.Add(item);
			}
			ba.read(ref maxscore);
			ba.read(ref lefttime);
			ba.read(ref shooting);
			ba.read(ref shootingCondition);
		}
	}
}
