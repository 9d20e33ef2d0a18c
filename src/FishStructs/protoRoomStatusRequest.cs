/*
 * Carries a uin and a signed room flag for a room-status query. Both methods handle the fields in
 * the same order after the header.
 */
namespace FishStructs
{
    using System.Runtime.CompilerServices;

    public class protoRoomStatusRequest : MsgHead
    {
        public uint uin;

        public int roomFlag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            // roomFlag follows uin here, matching packData.
            ba.read(ref roomFlag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(roomFlag);
            packTail(ba);
        }
    }
}
