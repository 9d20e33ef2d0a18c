/*
 * Carries the client's Alipay authentication exchange. The client sends its uin with raw JSON data
 * and an RSA signature and gets back its uin and an Int32 result. Both classes read fields in the
 * order they write them.
 */
using System;
/// <summary>支付宝认证相关</summary>
namespace FishStructs
{
    /// <summary>客户端认证2.0请求</summary>
	public class protoClientAliAuthReq : MsgHead
    {
        /// <summary>
        /// protoClientAliAuthReq sets protocol_id to PROTO_CLI_ALIAUTH_INFO at construction, so a
        /// new instance already carries its message type.
        /// </summary>
        public protoClientAliAuthReq() { protocol_id = (uint)MsgType.PROTO_CLI_ALIAUTH_INFO; }
        public UInt32 uin;          ///< 玩家uid
        public String szRawData;    ///< JSON格式的原始数据
        public String szSign;       ///< 数据RSA签名
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(szRawData);
            ba.write(szSign);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref szRawData);
            ba.read(ref szSign);
        }
    }

    /// <summary>客户端认证返回值</summary>
    public class protoClientAliAuthResp : MsgHead
    {
        public protoClientAliAuthResp() { }
        /// <summary>
        /// This overload wraps a received byte buffer in a ByteArray and calls getData, so the
        /// fields are filled when construction returns.
        /// </summary>
        public protoClientAliAuthResp(byte[] data) { getData(new ByteArray(data)); }

        public UInt32 uin;   ///< 玩家uid
        public Int32 result;            ///< 认证结果
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(result);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref result);
        }
    }
}
