/*
 * Builds and parses the item-gift request sent from one player to a target player. The constructor
 * sets the gift request protocol id. packData writes uin, targetUin, type, a uint count of gift
 * entries, each entry's id and num, and finally passwd, and getData reads them back in that same
 * sequence.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    /*----------------------------------------------------------------------
     *
     * protoPresentRequest
     *
     * 赠送物品请求
     *
     *----------------------------------------------------------------------*/
    public class protoPresentRequest : MsgHead
    {
        public protoPresentRequest() { protocol_id = (uint)MsgType.PRESENT_REQUEST; }
        public uint uin;                  // 玩家ID
        public uint targetUin;            // 目标玩家ID
        public uint type;                 // 请求关联类型，1赠送渔票，2赠送鱼币
        public List<PresentInfo> vecPresent = new List<PresentInfo>();  // 赠送物品table
        public string passwd;             // 密码

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(targetUin);
            ba.write(type);
            // The count must precede the entries so the reader can tell where the list ends and
            // passwd begins; with three entries the stream holds 3 followed by six values.
            uint theNum = (uint)(vecPresent.Count);
            ba.write(theNum);
            foreach (PresentInfo thePresent in vecPresent)
            {
                ba.write(thePresent.id);
                ba.write(thePresent.num);
            }
            ba.write(passwd);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref targetUin);
            ba.read(ref type);
            uint theNum = 0u;
            ba.read(ref theNum);
            for (uint i = 0u; i < theNum; i++)
            {
                PresentInfo thePresent = new PresentInfo();
                ba.read(ref thePresent.id);
                ba.read(ref thePresent.num);
                vecPresent.Add(thePresent);
            }
            // passwd is read only after every entry is consumed, so its position depends on the
            // count being right.
            ba.read(ref passwd);
        }
    } // class protoPresentRequest
}// namespace FishStructs
