/*
 * Carries a posted message together with the poster's uin, nick, face, vip value and content text.
 * Integers and strings are interleaved in one fixed sequence that both methods share.
 */
namespace FishStructs
{
    using System.Runtime.CompilerServices;

    public class protoReqPublishMsg : MsgHead
    {
        public protoReqPublishMsg() { protocol_id = (uint)MsgType.PROTO_REQ_PUBLISH_MSG; }
        public uint uin;

        public string nick;

        public string face;

        public uint vip;

        public string content;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref nick);
            ba.read(ref face);
            ba.read(ref vip);
            // content is read last; any reordering on either side would misalign every field after
            // the change.
            ba.read(ref content);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // The write order uin, nick, face, vip, content must match getData one for one.
            ba.write(uin);
            ba.write(nick);
            ba.write(face);
            ba.write(vip);
            ba.write(content);
            packTail(ba);
        }
    }
}
