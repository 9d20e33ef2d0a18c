/*
 * VIP reward queries: two requests that each send only uin, and a reply that returns a ticket
 * value. All three pack as header, body, tail, and decode the header and then the body. Only the
 * fish-reward request fixes its protocol_id in a constructor, and only its reply can decode
 * straight from a byte array.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class QueryVipRewardRequest : MsgHead
    {
        /// <summary>
        /// QueryVipRewardRequest sets no protocol_id of its own, unlike the request below with the
        /// same body.
        /// </summary>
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

    public class QueryVipFishRewardRequest : MsgHead
    {
        public QueryVipFishRewardRequest() { protocol_id = (uint)MsgType.QUERY_VIPFISHREWARD_REQUEST; }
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

    public class QueryVipFishRewardRespone : MsgHead
    {
        public QueryVipFishRewardRespone() { }
        /// <summary>
        /// Building from bytes runs getData, so ticket is filled on return.
        /// </summary>
        public QueryVipFishRewardRespone(byte[] data) { getData(new ByteArray(data)); }

        public uint ticket;
        /// <summary>
        /// 数据打包
        /// </summary>
        /// <param name="ba"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void packData(ByteArray ba)
        {
            packHeader(ba);

            // ticket is a uint here, while QueryWealthRespone carries ticket as a long, so the two
            // layouts are not interchangeable on decode.
            ba.write(ticket);

            packTail(ba);
        }

        /// <summary>
        /// 数据拆解
        /// </summary>
        /// <param name="ba"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void getData(ByteArray ba)
        {
            getHeader(ba);

            ba.read(ref ticket);
        }
    }
}
