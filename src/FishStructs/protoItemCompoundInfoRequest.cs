/*
 * Builds a request for compound details of several item types: the constructor sets protocol_id to
 * ITEM_COMPOUND_INFO_REQUEST, and packData writes uin, a uint count and each item id between the
 * header and tail.
 */
using System.Collections.Generic;

namespace FishStructs
{
    public class protoItemCompoundInfoRequest : MsgHead
    {
        public protoItemCompoundInfoRequest() { protocol_id = (uint)MsgType.ITEM_COMPOUND_INFO_REQUEST; }
        public uint uin;

        public List<uint> itemList = new List<uint>();

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            {
                // With three ids in itemList, this writes a count of 3 followed by the three ids,
                // and getData's loop reads back exactly that many.
                uint _listSize = (uint)itemList.Count;
                ba.write(_listSize);
                foreach (uint item in itemList)
                {
                    ba.write(item);
                }
            }
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            uint listSize_itemList,
                 i_itemList,
                 item_itemList;
            {
                getHeader(ba);
                ba.read(ref uin);
                listSize_itemList = 0;
                ba.read(ref listSize_itemList);
                for (i_itemList = 0; i_itemList < listSize_itemList; i_itemList++)
                {
                    {
                        item_itemList = 0;
                        ba.read(ref item_itemList);
                        // Appends to the existing itemList rather than replacing it.
                        itemList.Add(item_itemList);
                    }
                }
            }
        }
    }
}
