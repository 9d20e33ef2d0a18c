/*
 * Same three-field item-wear reply layout, written after the MsgHead header and before its tail,
 * and read back after the header in the same order.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class protoItemWearResponseV1 : MsgHead
    {
        public protoItemWearResponseV1() { }
        /// <summary>
        /// The byte[] overload wraps the data in a new ByteArray and parses it at once.
        /// </summary>
        public protoItemWearResponseV1(byte[] data) { getData(new ByteArray(data)); }

        public int result;
        public uint itemTypeId;
        public uint type;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(result);
            ba.write(itemTypeId);
            ba.write(type);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref result);
            ba.read(ref itemTypeId);
            ba.read(ref type);
        }
    }
}
