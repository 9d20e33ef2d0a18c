// Stand-in for Crc64.CRC64 (CRC64 plug-in): the ECMA-182 CRC-64 of System.IO.Hashing over a whole message, and the check of a message packed by MsgHead.packTail.
using System;
using System.Buffers.Binary;

namespace Crc64
{
    public static class CRC64
    {
        public static ulong Compute(byte[] data)
        {
            return global::System.IO.Hashing.Crc64.HashToUInt64(data);
        }

        // packTail writes data_len (big-endian) at offset 0, then the checksum of the whole buffer,
        // taken while the 8-byte slot at offset 8 still holds 0, big-endian into that slot.
        public static bool CheckCrc64(byte[] data)
        {
            if (data == null || data.Length < 16) return false;
            if (BinaryPrimitives.ReadUInt32BigEndian(new ReadOnlySpan<byte>(data, 0, 4)) != (uint)data.Length) return false;
            ulong stored = BinaryPrimitives.ReadUInt64BigEndian(new ReadOnlySpan<byte>(data, 8, 8));
            byte[] copy = (byte[])data.Clone();
            Array.Clear(copy, 8, 8);
            return Compute(copy) == stored;
        }
    }
}
