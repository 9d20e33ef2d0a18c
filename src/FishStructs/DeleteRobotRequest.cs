/*
 * Writes room_id after the header and before the tail; getData restores it right after reading the
 * header.
 */
using UnityEngine;

namespace FishStructs
{
	public class DeleteRobotRequest : MsgHead {
		public uint room_id;


        public override void packData(ByteArray ba) {
			packHeader(ba );
			ba.write(room_id);
			packTail(ba );
		}

		public override void getData(ByteArray ba) {
			getHeader(ba );
			ba.read(ref room_id );


		}
	}
}
