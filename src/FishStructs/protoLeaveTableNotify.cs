/*
 * Leave-table notice holding uin, tableId and seatId, written after the MsgHead header and before
 * its tail, and read back after the header.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class protoLeaveTableNotify : MsgHead
    {
        public uint uin;
        public uint tableId;
        public byte seatId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(tableId);
            // seatId is a byte, so it takes the byte overload and can hold only 0 to 255.
            ba.write(seatId);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref tableId);
            ba.read(ref seatId);
        }
    }
}
