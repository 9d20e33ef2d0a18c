/*
 * Holds a uin and a signed room flag for a room-status query. No constructor here assigns
 * protocol_id, unlike the request types above that set it.
 */
namespace FishStructs
{
    using System.Runtime.CompilerServices;

    public class protoRoomStatusNewRequest : MsgHead
    {
        public uint uin;

        public int roomFlag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref roomFlag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            // roomFlag is written as a signed int, so getData must read it into an int as well.
            ba.write(roomFlag);
            packTail(ba);
        }
    }
}
