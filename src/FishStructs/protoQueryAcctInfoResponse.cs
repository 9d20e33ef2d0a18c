/*
 * Holds the account-info reply: a type value and a data string whose meaning depends on that type.
 * The byte[] constructor parses a received buffer immediately, and packData and getData share the
 * order header, type, data.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    /*----------------------------------------------------------------------
     *
     * protoQueryAcctInfoResponse
     *
     * 账户信息响应
     *
     *----------------------------------------------------------------------*/
    public class protoQueryAcctInfoResponse : MsgHead
    {
        public protoQueryAcctInfoResponse() { }
        public protoQueryAcctInfoResponse(byte[] data) { getData(new ByteArray(data)); }

        public uint type;            // 请求关联类型，0兑换比例和展示url，1用户微信，俱乐部，手机号，支付宝
        /// <summary>
        /// data is a single string for every type, so any structure inside it is left for the
        /// caller to interpret.
        /// </summary>
        public string data;          // 对应的数据

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(type);
            ba.write(data);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref type);
            ba.read(ref data);
        }
    } // class protoQueryAcctInfoResponse
}// namespace FishStructs
