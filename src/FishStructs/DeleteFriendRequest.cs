/*
 * Carries uin followed by f_uin; both methods use that order, so the two uint values are told
 * apart only by their position.
 */
using UnityEngine;

namespace FishStructs
{
	public class DeleteFriendRequest : MsgHead {
		public uint uin;
		public uint f_uin;


        public override void packData(ByteArray ba) {
			packHeader(ba );
			ba.write(uin);
			ba.write(f_uin);
			packTail(ba );
		}

		public override void getData(ByteArray ba) {
			getHeader(ba );
			ba.read(ref uin );
			ba.read(ref f_uin );


		}
	}
}
