/*
 * Carries a post-login notice that account verification failed, holding the uin, a times count and
 * a reserved string; getData reads the fields in the order packData writes them.
 */
using System;
//账号验证失败通知
namespace FishStructs
{
    /// <summary>登录后 独立通知客户端：账号验证失败</summary>
	public class protoClientCheckFailureNotify : MsgHead
    {
        public UInt32 uin;           
        public UInt32 times;
        public String reverse1;      //预留字段

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(times);
            ba.write(reverse1);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref times);
            ba.read(ref reverse1);
        }
    }
}
