/*
 * Body is a single signed result: packData frames it with header and tail, and getData reads the
 * header, then result.
 */
namespace FishStructs
{
    public class protoH5ShareResponse : MsgHead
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
