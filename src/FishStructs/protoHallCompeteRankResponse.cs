/*
 * Serializes a compete leaderboard reply: uin, a count-prefixed list of NewRankInfoVip entries,
 * then trailing rank, roomId, scheduleId, a 64-bit score, beginTime, endTime and type. Each entry
 * is flattened field by field as uin, nick, score, rank, vip, and getData builds one new
 * NewRankInfoVip per entry, reading in that same order. The byte-array constructor parses
 * immediately.
 */
using System.Collections.Generic;

namespace FishStructs
{
    public class protoHallCompeteRankResponse : MsgHead
    {
        public protoHallCompeteRankResponse() { }
        public protoHallCompeteRankResponse(byte[] data) { getData(new ByteArray(data)); }

        public uint uin;
        public List<NewRankInfoVip> vecRank = new List<NewRankInfoVip>();
        public uint rank;
        public uint roomId;
        public uint scheduleId;
        public ulong score;
        public uint beginTime;
        public uint endTime;
        public uint type;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            uint count = (uint)vecRank.Count;
            ba.write(count);
            // Entry fields go out in a fixed order that getData mirrors, so adding a field to
            // NewRankInfoVip needs a matching write here and read below.
            foreach (var item in vecRank)
            {
                ba.write(item.uin);
                ba.write(item.nick);
                ba.write(item.score);
                ba.write(item.rank);
                ba.write(item.vip);
            }
            ba.write(rank);
            ba.write(roomId);
            ba.write(scheduleId);
            ba.write(score);
            ba.write(beginTime);
            ba.write(endTime);
            ba.write(type);

            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);

            ba.read(ref uin);
            uint len = 0;
            ba.read(ref len);
            for (uint i = 0; i < len; i++)
            {
                // vecRank is appended to without clearing, so reusing an instance for a second
                // parse accumulates entries.
                NewRankInfoVip rc = new NewRankInfoVip();
                ba.read(ref rc.uin);
                ba.read(ref rc.nick);
                ba.read(ref rc.score);
                ba.read(ref rc.rank);
                ba.read(ref rc.vip);

                vecRank.Add(rc);
            }
            // The trailing scalars are read only after all len entries are consumed, so a count
            // that disagrees with the entries shifts every later field.
            ba.read(ref rank);
            ba.read(ref roomId);
            ba.read(ref scheduleId);
            ba.read(ref score);
            ba.read(ref beginTime);
            ba.read(ref endTime);
            ba.read(ref type);
        }
    }
}
