/*
 * Holds a room flag, a status code and a next-time string, all read and written after the header
 * in that order. No constructor here assigns protocol_id.
 */
namespace FishStructs
{
    using System.Runtime.CompilerServices;

    public class protoRoomStatusNewRespone : MsgHead
    {
        public int roomFlag;

        public int status;

        public string nextTime;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref roomFlag);
            ba.read(ref status);
            // The string comes last, after the two signed integers.
            ba.read(ref nextTime);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(roomFlag);
            ba.write(status);
            ba.write(nextTime);
            packTail(ba);
        }
    }
}
