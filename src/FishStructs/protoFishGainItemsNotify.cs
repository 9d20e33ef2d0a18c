/*
 * Serializes and parses a notification listing the items gained from fish hits for one uin.
 * packData writes the header, uin, a uint entry count, then fishid, itemTypeId and num for each
 * entry, then the tail. getData reads the header, uin and count, then rebuilds one FishHitDataV1
 * per entry in the same field order. Both methods must change together.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
namespace FishStructs
{
    public class protoFishGainItemsNotify : MsgHead
    {
        public protoFishGainItemsNotify() { }
        /// <summary>
        /// Parsing happens in the constructor, so the fields are filled when it returns.
        /// </summary>
        public protoFishGainItemsNotify(byte[] data) { getData(new ByteArray(data)); }

        public uint uin;
        public List<FishHitDataV1> hitData = new List<FishHitDataV1>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            // The count goes before the entries so the reader knows how many triples follow; an
            // empty list writes just 0.
            uint num = (uint)hitData.Count;
            ba.write(num);
            foreach (FishHitDataV1 current in hitData)
            {
                ba.write(current.fishid);
                ba.write(current.itemTypeId);
                ba.write(current.num);
            }
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            uint num = 0u;
            ba.read(ref num);
            // Entries are appended to whatever hitData already holds rather than replacing it.
            for (uint num2 = 0u; num2 < num; num2++)
            {
                FishHitDataV1 fishHitDataV = new FishHitDataV1();
                ba.read(ref fishHitDataV.fishid);
                ba.read(ref fishHitDataV.itemTypeId);
                ba.read(ref fishHitDataV.num);
                hitData.Add(fishHitDataV);
            }
        }
    }
}
