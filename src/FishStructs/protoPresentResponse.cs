/*
 * Carries the reply to an item-gift request as a single result value between the header and tail,
 * and the byte[] constructor decodes a received buffer at once.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    /*----------------------------------------------------------------------
     *
     * protoPresentResponse
     *
     * 赠送物品响应
     *
     *----------------------------------------------------------------------*/
    public class protoPresentResponse : MsgHead
    {
        public protoPresentResponse() { }
        /// <summary>
        /// Wrapping the buffer in a new ByteArray and calling getData fills result during
        /// construction.
        /// </summary>
        public protoPresentResponse(byte[] data) { getData(new ByteArray(data)); }

        public uint result;              // >=0 成功，< 0 失败。

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
        }
    } // class protoPresentResponse
}// namespace FishStructs
