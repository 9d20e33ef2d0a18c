/*
 * Decodes a list of compound details, one CompoundInfo per item type with three material ids and
 * their counts. The byte[] constructor wraps the data in a ByteArray and calls getData at once,
 * and packData writes the same layout for the other direction.
 */
using System.Collections.Generic;

namespace FishStructs
{
    public class protoItemCompoundInfoResponse : MsgHead
    {
        public protoItemCompoundInfoResponse() { }
        public protoItemCompoundInfoResponse(byte[] data) { getData(new ByteArray(data)); }

        public List<CompoundInfo> infoList = new List<CompoundInfo>();

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            {
                // Each entry is seven values in a fixed order, so two entries write a count of 2
                // followed by 14 values; getData must match this order field by field.
                uint _listSize = (uint)infoList.Count;
                ba.write(_listSize);
                foreach (CompoundInfo item in infoList)
                {
                    ba.write(item.itemTypeId);
                    ba.write(item.Material1);
                    ba.write(item.MtrNum1);
                    ba.write(item.Material2);
                    ba.write(item.MtrNum2);
                    ba.write(item.Material3);
                    ba.write(item.MtrNum3);
                }
            }
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            uint listSize_infoList,
                 i_infoList;

            CompoundInfo item_infoList = default(CompoundInfo);
            {
                getHeader(ba);
                listSize_infoList = 0;
                ba.read(ref listSize_infoList);
                for (i_infoList = 0; i_infoList < listSize_infoList; i_infoList++)
                {
                    {
                        // Creating a fresh CompoundInfo for each entry keeps the values read for
                        // one entry from carrying into the next.
                        item_infoList = new CompoundInfo();
                        ba.read(ref item_infoList.itemTypeId);
                        ba.read(ref item_infoList.Material1);
                        ba.read(ref item_infoList.MtrNum1);
                        ba.read(ref item_infoList.Material2);
                        ba.read(ref item_infoList.MtrNum2);
                        ba.read(ref item_infoList.Material3);
                        ba.read(ref item_infoList.MtrNum3);
                        infoList.Add(item_infoList);
                    }
                }
            }
        }
    }
}
