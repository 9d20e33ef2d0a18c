/*
 * Replies to a cornucopia collection with result, coin and two extra fields, reverse1 and
 * reverse2, which sit between the header and the tail and are read in that order.
 */
namespace FishStructs {
    public class protoReceiveCornucopiaResponse : MsgHead {
        public uint result;
		public uint coin;
		public uint reverse1;
		public string reverse2;

        override public void packData( ByteArray ba)
        {
			packHeader( ba );
			ba.write(result);
			ba.write(coin);
			ba.write(reverse1);
			ba.write(reverse2);
            packTail( ba );
        }

        override public void getData( ByteArray ba)
        {
			getHeader( ba );
			ba.read(ref result);
			ba.read(ref coin);
			ba.read(ref reverse1);
			ba.read(ref reverse2);
        }
    }
}
