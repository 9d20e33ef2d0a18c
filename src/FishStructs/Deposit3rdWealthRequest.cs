/*
 * Sends uin and then three long amounts, coin, ticket and money, in that order; getData reads the
 * same sequence, so the three long values are told apart only by their position.
 */
using UnityEngine;

namespace FishStructs
{
	public class Deposit3rdWealthRequest : MsgHead {
		public uint uin;
		public long coin;
		public long ticket;
		public long money;


        public override void packData(ByteArray ba) {
			packHeader(ba );
			ba.write(uin);
			ba.write(coin);
			ba.write(ticket);
			ba.write(money);
			packTail(ba );
		}

		public override void getData(ByteArray ba) {
			getHeader(ba );
			ba.read(ref uin );
			ba.read(ref coin );
			ba.read(ref ticket );
			ba.read(ref money );


		}
	}
}
