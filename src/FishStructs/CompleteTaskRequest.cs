/*
 * Carries uin and task_id, written between the header and the tail; getData must read them back in
 * that same order.
 */
using UnityEngine;

namespace FishStructs
{
	public class CompleteTaskRequest : MsgHead {
		public uint uin;
		public uint task_id;


        public override void packData(ByteArray ba) {
			packHeader(ba );
			ba.write(uin);
			ba.write(task_id);
			packTail(ba );
		}

		public override void getData(ByteArray ba) {
			getHeader(ba );
			ba.read(ref uin );
			ba.read(ref task_id );


		}
	}
}
