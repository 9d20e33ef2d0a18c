/*
 * Uses the same layout as protoItemCompoundRequest with a num value added after targetItemTypeId,
 * and its constructor gives it its own protocol_id, ITEM_COMPOUND_REQUEST_V1.
 */
namespace FishStructs
{
    public class protoItemCompoundRequestV1 : MsgHead
    {
        public protoItemCompoundRequestV1() { protocol_id = (uint)MsgType.ITEM_COMPOUND_REQUEST_V1; }
        public uint uin;
        public uint itemTypeId;
        public uint targetItemTypeId;
        public uint num;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(itemTypeId);
            ba.write(targetItemTypeId);
            // num is written last and read last in getData; moving it in either method would
            // misalign it against the other.
            ba.write(num);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            {
                getHeader(ba);
                ba.read(ref uin);
                ba.read(ref itemTypeId);
                ba.read(ref targetItemTypeId);
                ba.read(ref num);
            }
        }
    }
}
