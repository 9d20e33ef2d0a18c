/*
 * Reports the deposited coin and ticket, the remaining leftCoin and leftTicket, and an int result,
 * written in that order after the header.
 */
using UnityEngine;

namespace FishStructs
{
	public class DepositWealthRespone : MsgHead {
		public long coin;
		public long ticket;
		public long leftCoin;
		public long leftTicket;
		public int result;


        public override void packData(ByteArray ba) {
			packHeader(ba );
			ba.write(coin);
			ba.write(ticket);
			ba.write(leftCoin);
			ba.write(leftTicket);
			// result is an int, not a long, so getData reads it last with the matching int type.
			ba.write(result);
			packTail(ba );
		}

		public override void getData(ByteArray ba) {
			getHeader(ba );
			ba.read(ref coin );
			ba.read(ref ticket );
			ba.read(ref leftCoin );
			ba.read(ref leftTicket );
			ba.read(ref result );


		}
	}
}
