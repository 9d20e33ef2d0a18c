/*
 * Body is a single unsigned uin: packData surrounds it with header and tail, and getData reads the
 * header, then uin.
 */
namespace FishStructs
{
    public class protoH5ShareRequest : MsgHead
    {
        public uint uin;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
        }
    }
}
