/*
 * Decodes the compound outcome: the byte[] constructor runs getData at once, which reads a signed
 * result and then targetItemTypeId after the header, and packData writes them in the same order
 * before the tail.
 */
namespace FishStructs
{
    public class protoItemCompoundResponse : MsgHead
    {
        public protoItemCompoundResponse() { }
        public protoItemCompoundResponse(byte[] data) { getData(new ByteArray(data)); }

        public int result;
        public uint targetItemTypeId;

        public override void packData(ByteArray ba)
        {

            packHeader(ba);
            ba.write(result);
            ba.write(targetItemTypeId);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            {
                getHeader(ba);
                ba.read(ref result);
                ba.read(ref targetItemTypeId);
            }
        }
    }
}
