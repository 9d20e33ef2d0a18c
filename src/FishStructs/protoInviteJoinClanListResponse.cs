/*
 * Encodes and decodes a paged list of clan records. A fixed prefix of result, page and totalpage
 * comes first. Next is a uint count, then each ClanInfo flattened field by field. The per-entry
 * field order in packData and getData is the whole contract: both loops must list the same members
 * in the same sequence, or every later entry decodes shifted.
 */
using System.Collections.Generic;
using UnityEngine;

namespace FishStructs
{
    public class protoInviteJoinClanListResponse : MsgHead
    {
        public int result;
        public uint page;
        public uint totalpage;
        /// <summary>
        /// Starts as an empty list so getData can append to it directly and packData can write a
        /// count of zero without a null check.
        /// </summary>
        public List<ClanInfo> infoList = new List<ClanInfo>();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            ba.write(page);
            ba.write(totalpage);
            // The count prefix tells the decoder how many records follow; with three entries it
            // writes 3, and getData then loops exactly three times.
            uint count = (uint)infoList.Count;
            ba.write(count);
            foreach (ClanInfo info in infoList)
            {
                // Each record is written as 26 consecutive values with no per-entry length, so
                // adding or reordering a member here requires the same change in getData.
                ba.write(info.clanId);
                ba.write(info.clanName);
                ba.write(info.clanImg);
                ba.write(info.passwd);
                ba.write(info.level);
                ba.write(info.elderId);
                ba.write(info.elderNick);
                ba.write(info.fishprice);
                ba.write(info.fishpriceMax);
                ba.write(info.fishpriceMin);
                ba.write(info.perRate);
                ba.write(info.perRateMax);
                ba.write(info.perRateMin);
                ba.write(info.fundPool);
                ba.write(info.totalRate);
                ba.write(info.num);
                ba.write(info.toplimit);
                ba.write(info.status);
                ba.write(info.active);
                ba.write(info.notice);
                ba.write(info.makeover);
                ba.write(info.disband);
                ba.write(info.getflag);
                ba.write(info.getMax);
                ba.write(info.fishVitality);
                ba.write(info.totalActive);
            }
            packTail(ba);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
            ba.read(ref page);
            ba.read(ref totalpage);
            // count is initialised to zero before the read; if the body holds no entries, the loop
            // below does not run and infoList is left as it was.
            uint count = 0;
            ba.read(ref count);
            for (uint i = 0; i < count; i++)
            {
                // A fresh ClanInfo per iteration keeps each list entry independent.
                ClanInfo info = new ClanInfo();
                ba.read(ref info.clanId);
                ba.read(ref info.clanName);
                ba.read(ref info.clanImg);
                ba.read(ref info.passwd);
                ba.read(ref info.level);
                ba.read(ref info.elderId);
                ba.read(ref info.elderNick);
                ba.read(ref info.fishprice);
                ba.read(ref info.fishpriceMax);
                ba.read(ref info.fishpriceMin);
                ba.read(ref info.perRate);
                ba.read(ref info.perRateMax);
                ba.read(ref info.perRateMin);
                ba.read(ref info.fundPool);
                ba.read(ref info.totalRate);
                ba.read(ref info.num);
                ba.read(ref info.toplimit);
                ba.read(ref info.status);
                ba.read(ref info.active);
                ba.read(ref info.notice);
                ba.read(ref info.makeover);
                ba.read(ref info.disband);
                ba.read(ref info.getflag);
                ba.read(ref info.getMax);
                ba.read(ref info.fishVitality);
                ba.read(ref info.totalActive);
                // Entries are appended without clearing the list first, so decoding twice into the
                // same instance accumulates both sets of records.
                infoList.Add(info);
            }
        }
    }
}
