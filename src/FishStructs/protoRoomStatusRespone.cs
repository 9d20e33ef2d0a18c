/*
 * Holds one signed status code after the header. No constructor assigns protocol_id.
 */
namespace FishStructs
{
    using System.Runtime.CompilerServices;

    public class protoRoomStatusRespone : MsgHead
    {
        public int status;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref status);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // The status is the only field between header and tail.
            ba.write(status);
            packTail(ba);
        }
    }
}
