/*
 * Serialises values into a growable write buffer and parses values out of a separate fixed read
 * buffer. Integer writes and reads convert between host and network (big-endian) order through
 * IPAddress, while float and double go through BitConverter unswapped, in the machine's own order.
 * Strings and byte arrays travel as a 16-bit length prefix followed by the raw bytes. The two
 * buffers never share data: written bytes are not readable, and readPos only walks the array given
 * to the constructor, so values must be read in exactly the order and types they were written.
 */
namespace FishStructs
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Collections.Generic;
    using System.Net;

    public class ByteArray
    {
        /// <summary>
        /// Output buffer; every write appends here and getBytes snapshots it.
        /// </summary>
        private List<byte> writeBytes;

        /// <summary>
        /// Input buffer from the byte[] constructor; the parameterless constructor leaves it null,
        /// so the read methods and end need the data constructor.
        /// </summary>
        private byte[] readBytes;

        /// <summary>
        /// Offset of the next unread byte in readBytes; each read advances it by the number of
        /// bytes it consumed.
        /// </summary>
        public int readPos;

        public ByteArray()
        {
            writeBytes = new List<byte>();
        }

        public ByteArray(byte[] data)
        {
            writeBytes = new List<byte>();
            readBytes = data;
        }

        /// <summary>
        /// Counts written bytes only, never the read buffer.
        /// </summary>
        public int size => writeBytes.Count;

        /// <summary>
        /// True once every input byte has been consumed.
        /// </summary>
        public bool end => readPos >= readBytes.Length;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] getBytes()
        {
            // Returns a new array, so later writes do not change an earlier result.
            return writeBytes.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getStr()
        {
            // Decodes the whole write buffer as UTF-8, length prefixes included.
            return Encoding.UTF8.GetString(getBytes());
        }

        //添加定位修改
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void insert(ushort v, int p)
        {
            // Inserts the two bytes in host order, without the network-order swap that write
            // applies, and shifts everything from p onward two bytes later.
            byte[] array = BitConverter.GetBytes(v);
            writeBytes.InsertRange(p, array);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void update(uint v, int p)
        {
            // Overwrites four bytes already written at p with v in network order; p + 3 must lie
            // inside the buffer or the list indexer throws.
            v = (uint)IPAddress.HostToNetworkOrder((int)v);
            byte[] array = BitConverter.GetBytes(v);
            for (int i = 0; i < array.Length; i++)
            {
                writeBytes[p + i] = array[i];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void update(ulong v, int p)
        {
            // Same as the uint overload but overwrites eight bytes.
            v = (ulong)IPAddress.HostToNetworkOrder((long)v);
            byte[] array = BitConverter.GetBytes(v);
            for (int i = 0; i < array.Length; i++)
            {
                writeBytes[p + i] = array[i];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void write(byte v)
        {
            writeBytes.Add(v);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void write(short v)
        {
            // Swaps to big-endian before appending, so (short)1 becomes 00 01.
            v = IPAddress.HostToNetworkOrder(v);
            byte[] array = BitConverter.GetBytes(v);
            writeBytes.AddRange(array);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void write(ushort v)
        {
            // The value goes through short so the swap covers all 16 bits; 0x1234 is appended as
            // 12 34.
            v = (ushort)IPAddress.HostToNetworkOrder((short)v);
            byte[] array = BitConverter.GetBytes(v);
            writeBytes.AddRange(array);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void write(int v)
        {
            v = IPAddress.HostToNetworkOrder(v);
            byte[] array = BitConverter.GetBytes(v);
            writeBytes.AddRange(array);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void write(uint v)
        {
            // Example: 1u is appended as 00 00 00 01.
            v = (uint)IPAddress.HostToNetworkOrder((int)v);
            byte[] array = BitConverter.GetBytes(v);
            writeBytes.AddRange(array);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void write(long v)
        {
            v = IPAddress.HostToNetworkOrder(v);
            byte[] array = BitConverter.GetBytes(v);
            writeBytes.AddRange(array);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void write(ulong v)
        {
            v = (ulong)IPAddress.HostToNetworkOrder((long)v);
            byte[] array = BitConverter.GetBytes(v);
            writeBytes.AddRange(array);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void write(float v)
        {
            // No byte-order swap here, so floats land in host order.
            byte[] array = BitConverter.GetBytes(v);
            writeBytes.AddRange(array);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void write(double v)
        {
            byte[] array = BitConverter.GetBytes(v);
            writeBytes.AddRange(array);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void write(string v)
        {
            byte[] array = Encoding.UTF8.GetBytes(v);
            // Strings are UTF-8 encoded and passed to the byte[] overload, which adds the length
            // prefix.
            write(array);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void write(byte[] v)
        {
            // The prefix counts bytes, not characters, and is a 16-bit network-order value.
            write((ushort)v.Length);
            writeBytes.AddRange(v);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void read(ref byte v)
        {
            // Reading past the end throws IndexOutOfRangeException and leaves readPos unchanged.
            v = readBytes[readPos];
            readPos++;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void read(ref short v)
        {
            // BitConverter reads in host order, so the swap afterwards restores the big-endian
            // value written by write(short).
            v = BitConverter.ToInt16(readBytes, readPos);
            v = IPAddress.NetworkToHostOrder(v);
            readPos += 2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void read(ref ushort v)
        {
            // Example: input bytes 01 02 give 258.
            v = (ushort)BitConverter.ToInt16(readBytes, readPos);
            v = (ushort)IPAddress.NetworkToHostOrder((short)v);
            readPos += 2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void read(ref int v)
        {
            v = BitConverter.ToInt32(readBytes, readPos);
            v = IPAddress.NetworkToHostOrder(v);
            readPos += 4;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void read(ref uint v)
        {
            v = BitConverter.ToUInt32(readBytes, readPos);
            v = (uint)IPAddress.NetworkToHostOrder((int)v);
            readPos += 4;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void read(ref long v)
        {
            v = BitConverter.ToInt64(readBytes, readPos);
            v = IPAddress.NetworkToHostOrder(v);
            readPos += 8;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void read(ref ulong v)
        {
            v = BitConverter.ToUInt64(readBytes, readPos);
            v = (ulong)IPAddress.NetworkToHostOrder((long)v);
            readPos += 8;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void read(ref float v)
        {
            v = BitConverter.ToSingle(readBytes, readPos);
            readPos += 4;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void read(ref double v)
        {
            v = BitConverter.ToDouble(readBytes, readPos);
            readPos += 8;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void read(ref string str)
        {
            ushort num = 0;
            // The first two bytes give the UTF-8 byte count; a count larger than what remains
            // throws, with the prefix already consumed.
            read(ref num);
            if (num > readBytes.Length - readPos)
            {
                throw new IndexOutOfRangeException();
            }
            str = Encoding.UTF8.GetString(readBytes, readPos, num);
            readPos += num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] readByteArray(int length)
        {
            // Copies raw bytes with no length prefix; the caller supplies the length, and zero
            // yields an empty array.
            if (length < 0 || length > readBytes.Length - readPos)
            {
                throw new ArgumentOutOfRangeException("length");
            }
            byte[] array = new byte[length];
            Array.Copy(readBytes, readPos, array, 0, length);
            readPos += length;
            return array;
        }
    }
}
