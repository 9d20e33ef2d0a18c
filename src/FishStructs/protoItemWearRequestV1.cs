/*
 * Has the same three fields in the same order as protoItemWearRequest, and only the
 * ITEM_WEAR_REQUEST_V1 protocol_id set in its constructor tells the two apart.
 */
namespace FishStructs
{
    public class protoItemWearRequestV1 : MsgHead
    {
        public protoItemWearRequestV1() { protocol_id = (uint)MsgType.ITEM_WEAR_REQUEST_V1; }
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
            {
                // The tail that packData writes is not read back here; decoding stops after type.
                getHeader(ba);
                ba.read(ref uin);
                ba.read(ref itemTypeId);
                ba.read(ref type);
            }
        }
    }
}
