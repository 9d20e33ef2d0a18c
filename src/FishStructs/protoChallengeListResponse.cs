/*
 * Reply listing challenge rooms for a room flag. packData writes the flag, then a room count, then
 * the thirteen fields of each room. getData reads that same sequence and builds one
 * ChallengeRoomData per entry. Changing the field order in one method without the other shifts
 * every later value.
 */
using System.Collections.Generic;

namespace FishStructs {
	public class protoChallengeListResponse : MsgHead {
		public protoChallengeListResponse() { }
		public protoChallengeListResponse(byte[] data) { getData(new ByteArray(data)); }

		public uint roomFlag; // roomFlag
		public List<ChallengeRoomData> roomList; // roomList

		public override void packData(ByteArray ba) {
			packHeader(ba);
			ba.write(roomFlag);
			if (roomList != null) {
				// The count tells the reader how many rooms follow. For example, two rooms write 2
				// and then twenty-six field values.
				ba.write((uint)roomList.Count);
				foreach (ChallengeRoomData it in roomList) {
					ba.write(it.roomId);
					ba.write(it.scheduleId);
					ba.write(it.status);
					ba.write(it.cost);
					ba.write(it.costType);
					ba.write(it.beginTime);
					ba.write(it.duration);
					ba.write(it.number);
					ba.write(it.roomType);
					ba.write(it.minNumber);
					ba.write(it.maxNumber);
					ba.write(it.icon);
					ba.write(it.roomName);
				}
			} else {
				// A null list is sent as a count of zero, so the reader ends up with an empty
				// list.
				ba.write(0);
			}
			packTail(ba);
		}
		public override void getData(ByteArray ba) {
			uint roomList_length = 0, roomList_it;
			ChallengeRoomData roomList_value;
			getHeader(ba);
			ba.read(ref roomFlag);
			// The flag comes before the count here, matching the order packData writes them.
			ba.read(ref roomList_length);
			// Rooms are appended to an existing list rather than replacing it, so reusing one
			// object across reads keeps the old rooms.
			if (roomList == null) roomList = new List<ChallengeRoomData>();
			for (roomList_it = 0; roomList_it < roomList_length; ++roomList_it) {
				roomList_value = new ChallengeRoomData();
				ba.read(ref roomList_value.roomId);
				ba.read(ref roomList_value.scheduleId);
				ba.read(ref roomList_value.status);
				ba.read(ref roomList_value.cost);
				ba.read(ref roomList_value.costType);
				ba.read(ref roomList_value.beginTime);
				ba.read(ref roomList_value.duration);
				ba.read(ref roomList_value.number);
				ba.read(ref roomList_value.roomType);
				ba.read(ref roomList_value.minNumber);
				ba.read(ref roomList_value.maxNumber);
				ba.read(ref roomList_value.icon);
				ba.read(ref roomList_value.roomName);
				roomList.Add(roomList_value);
			}
		}
	}
}
