/*
 * Serializes a single uin. The constructor sets protocol_id to ORDER_BROADCAST_REQUEST. packData
 * writes the header, uin and tail, and getData reads the header and then the uin.
 */
namespace FishStructs
{
    public class OrderBroadcastRequest : MsgHead
    {
        public OrderBroadcastRequest() { protocol_id = (uint)MsgType.ORDER_BROADCAST_REQUEST; }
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
