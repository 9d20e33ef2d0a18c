/*
 * Builds and parses the gift-record query request. The constructor stamps the protocol id, and
 * packData writes the header, uin, type and tail in that order; getData must read them back in the
 * same sequence.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    /*----------------------------------------------------------------------
     *
     * protoPresentRecordRequestV1
     *
     * 赠送记录请求
     *
     *----------------------------------------------------------------------*/
    public class protoPresentRecordRequestV1 : MsgHead
    {
        /// <summary>
        /// Setting protocol_id here means every instance built with this constructor carries the
        /// gift-record V1 request id before it is packed.
        /// </summary>
        public protoPresentRecordRequestV1() { protocol_id = (uint)MsgType.PRESENT_RECORD_REQUEST_V1; }
        public uint uin;             // 玩家ID
        public uint type;            // 请求关联类型，1赠送渔票，2赠送鱼币

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(type);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref type);
        }
    } // class protoPresentRecordRequestV1
}// namespace FishStructs
