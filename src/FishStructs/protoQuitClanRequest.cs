/*
 * Asks for user uin to leave clan clanId; both ids are written after the header and read back in
 * the same order.
 */
namespace FishStructs {
    public class protoQuitClanRequest : MsgHead {
        public uint uin;
        public uint clanId;

        override public void packData( ByteArray ba)
        {
			packHeader( ba );
			ba.write(uin);
			ba.write(clanId);
            packTail( ba );
        }

        override public void getData( ByteArray ba)
        {
			getHeader( ba );
			ba.read(ref uin);
			ba.read(ref clanId);
        }
    }
}
