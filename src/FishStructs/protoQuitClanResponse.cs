/*
 * Carries the int result of leaving a clan, written between the header and the tail and read right
 * after the header.
 */
namespace FishStructs {
    public class protoQuitClanResponse : MsgHead {
        public int result;

        override public void packData( ByteArray ba)
        {
			packHeader( ba );
			ba.write(result);
            packTail( ba );
        }

        override public void getData( ByteArray ba)
        {
			getHeader( ba );
			ba.read(ref result);
        }
    }
}
