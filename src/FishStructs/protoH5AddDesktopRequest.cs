/*
 * Carries one unsigned uin as the whole body: packData frames it between header and tail, and
 * getData reads it back after the header.
 */
namespace FishStructs
{
    public class protoH5AddDesktopRequest : MsgHead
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
