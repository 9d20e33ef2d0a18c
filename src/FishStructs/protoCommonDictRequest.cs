/*
 * Builds and reads a hall request for a localized text entry, sent with the requester uin, the
 * entry id and a sign string.
 */
using System;
/// <summary>本地化文字查询协议</summary>
namespace FishStructs
{
    /// <summary>通用文字替换查询请求</summary>
    public class protoCommonDictRequest : MsgHead
    {
        /// <summary>
        /// The constructor sets protocol_id to HALL_COMMON_DICT_REQUEST, so callers need only fill
        /// in uin, id and sign before calling packData.
        /// </summary>
        public protoCommonDictRequest() { protocol_id = (uint)MsgType.HALL_COMMON_DICT_REQUEST; }
        public UInt32 uin;          //请求者ID
        public UInt32 id;           //报文ID
        public String sign;         //md5签名：MD5(uin + key + id)
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(id);
            ba.write(sign);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref id);
            ba.read(ref sign);
        }
    }
}
