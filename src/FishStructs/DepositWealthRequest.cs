/*
 * Sends uin, coin and ticket after the header, with the two long amounts after the uint; getData
 * reads them back in exactly that order.
 */
using UnityEngine;

namespace FishStructs
{
	public class DepositWealthRequest : MsgHead {
		public uint uin;
		public long coin;
		public long ticket;


        public override void packData(ByteArray ba) {
			packHeader(ba );
			ba.write(uin);
			ba.write(coin);
			ba.write(ticket);
			packTail(ba );
		}

		public override void getData(ByteArray ba) {
			getHeader(ba );
			ba.read(ref uin );
			ba.read(ref coin );
			ba.read(ref ticket );


		}
	}
}
