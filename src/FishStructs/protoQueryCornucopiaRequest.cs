/*
 * Builds and parses the cornucopia info query, which carries only the player uin; packData wraps
 * it in header and tail, and getData reads the header then uin.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    /*----------------------------------------------------------------------
     *
     * protoQueryCornucopiaRequest
     *
     * 聚宝盆信息请求
     *
     *----------------------------------------------------------------------*/
    public class protoQueryCornucopiaRequest : MsgHead
    {
        /// <summary>
        /// As with the advert query, no constructor here assigns protocol_id.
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
    } // class protoQueryCornucopiaRequest
}// namespace FishStructs
