
/*
 * A response holding a single rule string, written between header and tail and read back right
 * after the header; the byte[] constructor decodes on construction.
 */
namespace FishStructs
{
    public class protoRspGetAuctionRule : MsgHead
    {
        public protoRspGetAuctionRule() { }
        public protoRspGetAuctionRule(byte[] data) { getData(new ByteArray(data)); }

        public string rule;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(rule);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref rule);
        }
    }
}
