/*
 * Serializes and parses the gift-record response, which carries a request type followed by a
 * count-prefixed list of PresentRecordInfo entries. packData and getData walk the same field
 * order: header, type, entry count, then uin, nick, time and num for each entry. Any change to one
 * side must be mirrored on the other.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    /*----------------------------------------------------------------------
     *
     * protoPresentRecordResponse
     *
     * 赠送记录响应
     *
     *----------------------------------------------------------------------*/
    public class protoPresentRecordResponse : MsgHead
    {
        public uint type;                         // 请求关联类型，1赠送渔票，2赠送鱼币
        public List<PresentRecordInfo> infoList = new List<PresentRecordInfo>();  // 记录列表

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(type);
            // The count goes out as a uint ahead of the entries so the reader knows how many
            // four-field records follow; an empty list writes just 0.
            uint theNum = (uint)(infoList.Count);
            ba.write(theNum);
            foreach (PresentRecordInfo theInfo in infoList)
            {
                ba.write(theInfo.uin);
                ba.write(theInfo.nick);
                ba.write(theInfo.time);
                ba.write(theInfo.num);
            }
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref type);
            uint theNum = 0u;
            ba.read(ref theNum);
            for (uint i = 0u; i < theNum; i++)
            {
                PresentRecordInfo theInfo = new PresentRecordInfo();
                ba.read(ref theInfo.uin);
                ba.read(ref theInfo.nick);
                ba.read(ref theInfo.time);
                ba.read(ref theInfo.num);
                // Entries are appended, so calling getData on an instance whose list already holds
                // items keeps the old ones ahead of the new.
                infoList.Add(theInfo);
            }
        }
    } // class protoPresentRecordResponse
}// namespace FishStructs
