/*
 * Holds a signed result code as the whole body: packing wraps it in header and tail, and unpacking
 * reads the header, then the code.
 */
namespace FishStructs
{
    public class protoH5AddDesktopResponse : MsgHead
    {
        public int result;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
        }
    }
}
