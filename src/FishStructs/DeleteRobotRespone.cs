/*
 * Carries one uin after the header, and getData reads it back from the same position.
 */
using UnityEngine;

namespace FishStructs
{
	public class DeleteRobotRespone : MsgHead {
		public uint uin;


        public override void packData(ByteArray ba) {
			packHeader(ba );
			ba.write(uin);
			packTail(ba );
		}

		public override void getData(ByteArray ba) {
			getHeader(ba );
			ba.read(ref uin );


		}
	}
}
