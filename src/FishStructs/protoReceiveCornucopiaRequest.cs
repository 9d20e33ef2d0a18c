/*
 * Asks to collect a cornucopia reward for user uin, with id and dataId written after the header
 * and read back in that same order.
 */
namespace FishStructs {
    public class protoReceiveCornucopiaRequest : MsgHead {
        public uint uin;
        public uint id;
        public uint dataId;

        override public void packData( ByteArray ba)
        {
			packHeader( ba );
			ba.write(uin);
			ba.write(id);
			ba.write(dataId);
            packTail( ba );
        }

        override public void getData( ByteArray ba)
        {
			getHeader( ba );
			ba.read(ref uin);
			ba.read(ref id);
			ba.read(ref dataId);
        }
    }
}
