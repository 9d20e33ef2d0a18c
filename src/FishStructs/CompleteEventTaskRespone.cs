/*
 * Writes a single task_id after the message header, and getData restores it in the same position.
 */
using UnityEngine;

namespace FishStructs
{
	public class CompleteEventTaskRespone : MsgHead {
		public uint task_id;


        public override void packData(ByteArray ba) {
			packHeader(ba );
			ba.write(task_id);
			packTail(ba );
		}

		public override void getData(ByteArray ba) {
			getHeader(ba );
			ba.read(ref task_id );


		}
	}
}
