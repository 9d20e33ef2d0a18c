/*
 * Answers a wealth query with the user id, the coin and ticket totals and a status; they are
 * packed after the header in this order and read back in the same order.
 */
namespace FishStructs {
    public class protoQueryWealthRespone : MsgHead {
        public uint uin;        // 用户id
		public long coin;       // 金币
        public long ticket;     // 奖券
        public int result;      // 状态

        override public void packData( ByteArray ba)
        {
			packHeader( ba );
			ba.write(uin);
			ba.write(coin);
			ba.write(ticket);
			ba.write(result);
            packTail( ba );
        }

        override public void getData( ByteArray ba)
        {
			getHeader( ba );
			ba.read(ref uin);
			ba.read(ref coin);
			ba.read(ref ticket);
			ba.read(ref result);
        }
    }
}
