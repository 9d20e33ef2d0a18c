/*
 * Clan search messages: a request carrying uin, page, name and type; a response carrying a result
 * code, paging numbers and a list of clans; and a request with uin, other and clanId. Every type
 * packs the header, its fields and the tail, and reads the header and then the same fields in the
 * same order. Any field that is added or moved must therefore change both methods alike. Unlike
 * the response types in the other files, these have no byte[] constructor, so decoding means
 * creating an instance and calling getData with a ByteArray.
 */
using System.Collections.Generic;

namespace FishStructs
{
    public class protoSearchClanDataReq : MsgHead
    {
        public uint uin;
        public uint page;
        public string name;
        public uint type;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // Wire order is uin, page, name, type; getData reads them back in the same sequence.
            ba.write(uin);
            ba.write(page);
            ba.write(name);
            ba.write(type);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref page);
            ba.read(ref name);
            ba.read(ref type);
        }
    }

    public class protoSearchClanDataResp : MsgHead
    {
        /// <summary>
        /// Signed here, while the other response types in this namespace use an unsigned result.
        /// </summary>
        public int result;

        /// <summary>
        /// totalpage and page follow result on the wire, before the clan count.
        /// </summary>
        public uint totalpage;

        public uint page;

        public List<ClanInfo> infoList = new List<ClanInfo>();

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            ba.write(totalpage);
            ba.write(page);
            // Each clan goes out as twenty-six fields after a uint count; with three clans the
            // reader expects a count of 3 followed by three full records.
            uint count = (uint)infoList.Count;
            ba.write(count);
            foreach (ClanInfo current in infoList)
            {
                ba.write(current.clanId);
                ba.write(current.clanName);
                ba.write(current.clanImg);
                ba.write(current.passwd);
                ba.write(current.level);
                ba.write(current.elderId);
                ba.write(current.elderNick);
                ba.write(current.fishprice);
                ba.write(current.fishpriceMax);
                ba.write(current.fishpriceMin);
                ba.write(current.perRate);
                ba.write(current.perRateMax);
                ba.write(current.perRateMin);
                ba.write(current.fundPool);
                ba.write(current.totalRate);
                ba.write(current.num);
                ba.write(current.toplimit);
                ba.write(current.status);
                ba.write(current.active);
                ba.write(current.notice);
                ba.write(current.makeover);
                ba.write(current.disband);
                ba.write(current.getflag);
                ba.write(current.getMax);
                ba.write(current.fishVitality);
                ba.write(current.totalActive);
            }
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
            ba.read(ref totalpage);
            ba.read(ref page);
            uint count = 0u;
            ba.read(ref count);
            // Reads into infoList without clearing it, so a reused instance keeps clans from an
            // earlier decode; a count of 0 leaves the list unchanged.
            for (uint i = 0u; i < count; i++)
            {
                ClanInfo clanInfo = new ClanInfo();
                // The order here must match the writes in packData exactly, since one misplaced
                // read shifts every later field of this clan and of all clans after it.
                ba.read(ref clanInfo.clanId);
                ba.read(ref clanInfo.clanName);
                ba.read(ref clanInfo.clanImg);
                ba.read(ref clanInfo.passwd);
                ba.read(ref clanInfo.level);
                ba.read(ref clanInfo.elderId);
                ba.read(ref clanInfo.elderNick);
                ba.read(ref clanInfo.fishprice);
                ba.read(ref clanInfo.fishpriceMax);
                ba.read(ref clanInfo.fishpriceMin);
                ba.read(ref clanInfo.perRate);
                ba.read(ref clanInfo.perRateMax);
                ba.read(ref clanInfo.perRateMin);
                ba.read(ref clanInfo.fundPool);
                ba.read(ref clanInfo.totalRate);
                ba.read(ref clanInfo.num);
                ba.read(ref clanInfo.toplimit);
                ba.read(ref clanInfo.status);
                ba.read(ref clanInfo.active);
                ba.read(ref clanInfo.notice);
                ba.read(ref clanInfo.makeover);
                ba.read(ref clanInfo.disband);
                ba.read(ref clanInfo.getflag);
                ba.read(ref clanInfo.getMax);
                ba.read(ref clanInfo.fishVitality);
                ba.read(ref clanInfo.totalActive);
                infoList.Add(clanInfo);
            }
        }
    }

    public class protoSearchClanMsgRequest : MsgHead
    {
        public uint uin;
        public uint other;
        public uint clanId;

        public override void packData(ByteArray ba)
        {
            // Same layout rule as the other messages: uin, other and clanId in that order on both
            // the write and read side.
            packHeader(ba);
            ba.write(uin);
            ba.write(other);
            ba.write(clanId);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref other);
            ba.read(ref clanId);
        }
    }
}
