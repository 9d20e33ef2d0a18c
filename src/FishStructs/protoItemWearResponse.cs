/*
 * Holds an item-wear reply of three numeric fields and converts it to and from a ByteArray through
 * the MsgHead header and tail helpers.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class protoItemWearResponse : MsgHead
    {
        public protoItemWearResponse() { }
        /// <summary>
        /// Decodes at once, so the fields are set before the constructor returns.
        /// </summary>
        public protoItemWearResponse(byte[] data) { getData(new ByteArray(data)); }

        public int result;
        public uint itemTypeId;
        public uint type;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // This write order must match the read order in getData.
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
