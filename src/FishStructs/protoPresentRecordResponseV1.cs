/*
 * Serializes and parses version 1 of the gift-record response, which adds itemTypeId and reserve1
 * to each record. The byte[] constructor decodes a received buffer straight into the fields. The
 * wire order is header, type, a uint record count, then six fields per record, and packData and
 * getData must keep that order in step.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    /*----------------------------------------------------------------------
     *
     * protoPresentRecordResponseV1
     *
     * 赠送记录响应
     *
     *----------------------------------------------------------------------*/
    public class protoPresentRecordResponseV1 : MsgHead
    {
        public protoPresentRecordResponseV1() { }
        /// <summary>
        /// Parsing in the constructor means an instance built from bytes is already filled, with no
        /// separate getData call needed.
        /// </summary>
        public protoPresentRecordResponseV1(byte[] data) { getData(new ByteArray(data)); }

        public uint type;                              // 请求关联类型，1赠送渔票，2赠送鱼币
        public List<PresentRecordInfoV1> infoList = new List<PresentRecordInfoV1>();     // 记录列表

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(type);
            // For example, two records produce type, the count 2, then twelve field writes, six
            // per record, before the tail.
            uint theNum = (uint)(infoList.Count);
            ba.write(theNum);
            foreach (PresentRecordInfoV1 theInfo in infoList)
            {
                ba.write(theInfo.uin);
                ba.write(theInfo.nick);
                ba.write(theInfo.time);
                ba.write(theInfo.num);
                ba.write(theInfo.itemTypeId);
                ba.write(theInfo.reserve1);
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
                PresentRecordInfoV1 theInfo = new PresentRecordInfoV1();
                ba.read(ref theInfo.uin);
                ba.read(ref theInfo.nick);
                ba.read(ref theInfo.time);
                ba.read(ref theInfo.num);
                ba.read(ref theInfo.itemTypeId);
                ba.read(ref theInfo.reserve1);
                infoList.Add(theInfo);
            }
        }
    } // class protoPresentRecordResponseV1
}// namespace FishStructs
