/*
 * Encodes an invitation to join a clan for a list of ids: packData writes the header, clanId, a
 * uint count and then each id, and getData reads them back in the same order.
 */
using System.Collections.Generic;

namespace FishStructs
{
    public class protoInviteJoinClanRequest : MsgHead
    {
        public uint clanId;

        public List<uint> infoList = new List<uint>();

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(clanId);
            {
                // The count is written before the ids so the reader knows how many to take; an
                // empty list writes only a count of zero.
                uint _listSize = (uint)infoList.Count;
                ba.write(_listSize);
                foreach (uint item in infoList)
                {
                    ba.write(item);
                }
            }
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            uint listSize_infoList,
                 i_infoList,
                 item_infoList;
            {
                getHeader(ba);
                ba.read(ref clanId);
                listSize_infoList = 0;
                ba.read(ref listSize_infoList);
                for (i_infoList = 0; i_infoList < listSize_infoList; i_infoList++)
                {
                    {
                        item_infoList = 0;
                        ba.read(ref item_infoList);
                        // Entries are appended to whatever infoList already holds, so decoding
                        // twice into one instance keeps the earlier ids as well.
                        infoList.Add(item_infoList);
                    }
                }
            }
        }
    }
}
