/*
 * Carries a list of notices, each with a level, title, note and time. packData writes the header,
 * a uint count, each notice's four fields in a fixed order, and then the tail. getData reverses
 * this: it reads the header and the count, then builds one NoticeData per entry.
 */
using System;
using System.Collections.Generic;

namespace FishStructs
{
    public class NoticeRespone : MsgHead
    {
        public List<NoticeData> data = new List<NoticeData>();

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // The count goes first so the reader knows how many entries to read. For example, two
            // notices produce 2, then level, title, note, time, level, title, note, time.
            ba.write((uint)data.Count);
            foreach (NoticeData current in data)
            {
                ba.write(current.level);
                ba.write(current.title);
                ba.write(current.note);
                ba.write(current.time);
            }
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            uint count = 0U;
            ba.read(ref count);
            for (uint i = 0U; i < count; i++)
            {
                NoticeData noticeData = new NoticeData();
                ba.read(ref noticeData.level);
                ba.read(ref noticeData.title);
                ba.read(ref noticeData.note);
                ba.read(ref noticeData.time);
                // Entries are appended, so any notices already in data are kept ahead of the ones
                // read here.
                data.Add(noticeData);
            }
        }
    }
}
