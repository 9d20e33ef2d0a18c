/*
 * Asks to compound one item type into a target type: the constructor tags the message
 * ITEM_COMPOUND_REQUEST, and uin, itemTypeId and targetItemTypeId travel in that order between the
 * header and tail.
 */
namespace FishStructs
{
    public class protoItemCompoundRequest : MsgHead
    {
        public protoItemCompoundRequest() { protocol_id = (uint)MsgType.ITEM_COMPOUND_REQUEST; }
        public uint uin;

        public uint itemTypeId;
        public uint targetItemTypeId;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(itemTypeId);
            ba.write(targetItemTypeId);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            {
                getHeader(ba);
                ba.read(ref uin);
                ba.read(ref itemTypeId);
                ba.read(ref targetItemTypeId);
            }
        }
    }
}
