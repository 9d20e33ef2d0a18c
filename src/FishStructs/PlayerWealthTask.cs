/*
 * Asks for a player's wealth by uin and decodes the reply, which holds coin, ticket and a result
 * code. Neither class sets a protocol_id or offers a byte[] constructor.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class QueryWealthRequest : MsgHead
    {
        public uint uin;
        /// <summary>
        /// 数据打包
        /// </summary>
        /// <param name="ba"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void packData(ByteArray ba)
        {
            packHeader(ba);

            ba.write(uin);

            packTail(ba);
        }

        /// <summary>
        /// 数据拆解
        /// </summary>
        /// <param name="ba"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void getData(ByteArray ba)
        {
            getHeader(ba);

            ba.read(ref uin);
        }
    }

    public class QueryWealthRespone : MsgHead
    {
        public long coin;
        public int result;
        public long ticket;
        /// <summary>
        /// 数据打包
        /// </summary>
        /// <param name="ba"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void packData(ByteArray ba)
        {
            packHeader(ba);

            // Body order is coin, ticket, result rather than the declaration order: both long
            // fields come before the int, and getData reads them in the same order.
            ba.write(coin);
            ba.write(ticket);
            ba.write(result);

            packTail(ba);
        }

        /// <summary>
        /// 数据拆解
        /// </summary>
        /// <param name="ba"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void getData(ByteArray ba)
        {
            getHeader(ba);

            ba.read(ref coin);
            ba.read(ref ticket);
            ba.read(ref result);
        }
    }
}
