/*
 * Requests that an item be worn: the constructor sets protocol_id to ITEM_WEAR_REQUEST, and uin,
 * itemTypeId and type are written after the header and read back in that order.
 */
namespace FishStructs
{
    public class protoItemWearRequest : MsgHead
    {
        public protoItemWearRequest() { protocol_id = (uint)MsgType.ITEM_WEAR_REQUEST; }
        public uint uin;
        public uint itemTypeId;
        public uint type;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(itemTypeId);
            ba.write(type);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref itemTypeId);
            ba.read(ref type);
        }

    }
}
