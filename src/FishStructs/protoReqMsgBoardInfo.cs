/*
 * Asks for a slice of the message board for one uin, given a start index and an entry count. All
 * three are unsigned integers, written after the header in a fixed order.
 */
namespace FishStructs
{
    using System.Runtime.CompilerServices;

    public class protoReqMsgBoardInfo : MsgHead
    {
        public protoReqMsgBoardInfo() { protocol_id = (uint)MsgType.PROTO_REQ_MSG_BOARD_INFO; }
        public uint uin;

        public uint index;

        public uint count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            // getData follows packData's order exactly: uin, then index, then count.
            ba.read(ref uin);
            ba.read(ref index);
            ba.read(ref count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(index);
            ba.write(count);
            // The tail follows the last field, count.
            packTail(ba);
        }
    }
}
