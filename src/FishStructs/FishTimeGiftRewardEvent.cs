/*
 * Requests and decodes the sharp-time gift state. The request carries uin under its own
 * protocol_id, and the reply holds act_key and status. Both classes pack as header, fields, tail,
 * and read back the header and then the fields in the same order.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class QuerySharpTimeGiftRequest : MsgHead
    {
        public QuerySharpTimeGiftRequest() { protocol_id = (uint)MsgType.QUERY_SHARPTIME_GIFT_REQUEST; }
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

    public class QuerySharpTimeGiftRespone : MsgHead
    {
        public QuerySharpTimeGiftRespone() { }
        /// <summary>
        /// Decodes as it is built, running getData on the given bytes.
        /// </summary>
        public QuerySharpTimeGiftRespone(byte[] data) { getData(new ByteArray(data)); }

        public uint act_key;
        public int status;
        /// <summary>
        /// 数据打包
        /// </summary>
        /// <param name="ba"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void packData(ByteArray ba)
        {
            packHeader(ba);

            // act_key goes before status, and getData reads them in that order; swapping one side
            // would put the unsigned and signed values into each other's fields.
            ba.write(act_key);
            ba.write(status);

            packTail(ba);
        }

        /// <summary>
        /// 数据拆解
        /// </summary>
        /// <param name="ba"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void getData(ByteArray ba)
        {
            getHeader(ba);

            ba.read(ref act_key);
            ba.read(ref status);
        }
    }
}
