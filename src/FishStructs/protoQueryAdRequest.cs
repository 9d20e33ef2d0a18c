/*
 * Builds and parses the gift advertisement query, whose body is just the player uin between header
 * and tail.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    /*----------------------------------------------------------------------
     *
     * protoQueryAdRequest
     *
     * 赠送广告信息请求
     *
     *----------------------------------------------------------------------*/
    public class protoQueryAdRequest : MsgHead
    {
        /// <summary>
        /// No constructor in this class sets protocol_id, so it is not assigned here before
        /// packing.
        /// </summary>
        public uint uin;           // 玩家ID

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
        }
    } // class protoQueryAdRequest
}// namespace FishStructs
