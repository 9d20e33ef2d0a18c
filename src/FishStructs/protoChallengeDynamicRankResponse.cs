/*
 * Reply holding a ranked list of entries, then the requester's own rank, room, schedule and score.
 * The list is written as a count followed by five fields per entry, and getData reads exactly what
 * packData writes, in the same order.
 */
using System.Collections.Generic;

namespace FishStructs {
	public class protoChallengeDynamicRankResponse : MsgHead {
		public protoChallengeDynamicRankResponse() { }
		public protoChallengeDynamicRankResponse(byte[] data) { getData(new ByteArray(data)); }

		public List<NewRankInfoVip> vecRank; // vecRank
		public uint rank; // rank
		public uint roomId; // roomId
		public uint scheduleId; // scheduleId
		public uint score; // score

		public override void packData(ByteArray ba) {
			packHeader(ba);
			if (vecRank != null) {
				// The count comes before the entries so the reader knows how many to read. For
				// example, three entries write 3 and then fifteen field values.
				ba.write((uint)vecRank.Count);
				foreach (NewRankInfoVip it in vecRank) {
					ba.write(it.uin);
					ba.write(it.nick);
					ba.write(it.score);
					ba.write(it.rank);
					ba.write(it.vip);
				}
			} else {
				// A null list is written as a count of zero, which getData reads back as an empty
				// list.
				ba.write(0);
			}
			ba.write(rank);
			ba.write(roomId);
			ba.write(scheduleId);
			ba.write(score);
			packTail(ba);
		}
		public override void getData(ByteArray ba) {
			uint vecRank_length = 0, vecRank_it;
			NewRankInfoVip vecRank_value;
			getHeader(ba);
			ba.read(ref vecRank_length);
			// Entries are appended to any list already present, so a second getData call on the
			// same object adds to the earlier entries.
			if (vecRank == null) vecRank = new List<NewRankInfoVip>();
			for (vecRank_it = 0; vecRank_it < vecRank_length; ++vecRank_it) {
				vecRank_value = new NewRankInfoVip();
				ba.read(ref vecRank_value.uin);
				ba.read(ref vecRank_value.nick);
				ba.read(ref vecRank_value.score);
				ba.read(ref vecRank_value.rank);
				ba.read(ref vecRank_value.vip);
				vecRank.Add(vecRank_value);
			}
			ba.read(ref rank);
			ba.read(ref roomId);
			ba.read(ref scheduleId);
			ba.read(ref score);
		}
	}
}
