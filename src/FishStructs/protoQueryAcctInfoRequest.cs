/*
 * Builds and parses the account-info query, which names the player by uin and uses type to select
 * which set of account data to ask for. The constructor stamps the query protocol id, and both
 * methods use the order header, uin, type.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    /*----------------------------------------------------------------------
     *
     * protoQueryAcctInfoRequest
     *
     * 账户信息请求
     *
     *----------------------------------------------------------------------*/
    public class protoQueryAcctInfoRequest : MsgHead
    {
        /// <summary>
        /// Only instances built through this constructor get the protocol id set.
        /// </summary>
        public protoQueryAcctInfoRequest() { protocol_id = (uint)MsgType.QUERY_ACCT_INFO_REQUEST; }
        public uint uin;             // 玩家ID
        public uint type;            // 请求关联类型，0兑换比例和展示url，1用户微信，俱乐部，手机号，支付宝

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
    } // class protoQueryAcctInfoRequest
}// namespace FishStructs
