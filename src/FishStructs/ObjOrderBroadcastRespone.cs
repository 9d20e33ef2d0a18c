/*
 * Carries a list of broadcastInfo entries, each a type and its data. packData writes the header, a
 * uint count, each entry's type then data, and the tail. getData reads the header and count, then
 * that many type/data pairs into new broadcastInfo objects.
 */
using System;
using System.Collections.Generic;

namespace FishStructs
{
    public class ObjOrderBroadcastRespone : MsgHead
    {
        public List<broadcastInfo> broadcastData = new List<broadcastInfo>();

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write((uint)broadcastData.Count);
            foreach (broadcastInfo broadcastInfo in broadcastData)
            {
                ba.write(broadcastInfo.type);
                ba.write(broadcastInfo.data);
            }
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            uint count = 0U;
            // A count of zero reads no entries and leaves broadcastData as it was. The fields must
            // be read in the same type-then-data order that packData writes them.
            ba.read(ref count);
            for (uint i = 0U; i < count; i++)
            {
                broadcastInfo broadcastInfo = new broadcastInfo();
                ba.read(ref broadcastInfo.type);
                ba.read(ref broadcastInfo.data);
                broadcastData.Add(broadcastInfo);
            }
        }
    }
}
