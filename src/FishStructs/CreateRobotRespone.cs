/*
 * Holds one uin, written after the header and read back right after the header in getData.
 */
using UnityEngine;

namespace FishStructs
{
	public class CreateRobotRespone : MsgHead {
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
