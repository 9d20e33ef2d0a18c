/*
 * Asks for one user's wealth by user id; packData writes the header, uin and the tail, and getData
 * reads the header and then uin.
 */
namespace FishStructs {
    public class protoQueryWealthRequest : MsgHead {
        public uint uin;        // 用户id

        override public void packData( ByteArray ba)
        {
			packHeader( ba );
			ba.write(uin);
            packTail( ba );
        }

        override public void getData( ByteArray ba)
        {
			getHeader( ba );

			ba.read(ref uin);
        }
    }
}
