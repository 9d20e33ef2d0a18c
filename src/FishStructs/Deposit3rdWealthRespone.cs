/*
 * Returns the deposited and the remaining coin, ticket and money amounts, plus result, ret_code
 * and ret_msg. All nine fields are written after the header in declaration order and read back the
 * same way.
 */
using UnityEngine;

namespace FishStructs
{
	public class Deposit3rdWealthRespone : MsgHead {
		public long coin;
		public long ticket;
		public long money;
		public long leftCoin;
		public long leftTicket;
		public long leftMoney;
		public int result;
		public int ret_code;
		public string ret_msg;


        public override void packData(ByteArray ba) {
			packHeader(ba );
			ba.write(coin);
			ba.write(ticket);
			ba.write(money);
			ba.write(leftCoin);
			ba.write(leftTicket);
			ba.write(leftMoney);
			// result and ret_code are int, while the amounts before them are long, so reader and
			// writer must agree on each field's type as well as its order.
			ba.write(result);
			ba.write(ret_code);
			ba.write(ret_msg);
			packTail(ba );
		}

		public override void getData(ByteArray ba) {
			getHeader(ba );
			ba.read(ref coin );
			ba.read(ref ticket );
			ba.read(ref money );
			ba.read(ref leftCoin );
			ba.read(ref leftTicket );
			ba.read(ref leftMoney );
			ba.read(ref result );
			ba.read(ref ret_code );
			ba.read(ref ret_msg );


		}
	}
}
