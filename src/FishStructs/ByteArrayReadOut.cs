/*
 * Lets callers write ba.read(out x) without setting x first. Each overload gives the out variable
 * a starting value, because C# requires that before the variable can be passed by ref. It then
 * lets ByteArray's read(ref) fill the variable.
 */
namespace FishStructs
{
    /// <summary>
    /// The read(out ...) form that many messages call, for the read(ref ...) that ByteArray has.
    /// </summary>
    public static class ByteArrayReadOut
    {
        public static void read(this ByteArray ba, out byte v) { v = 0; ba.read(ref v); }
        public static void read(this ByteArray ba, out short v) { v = 0; ba.read(ref v); }
        public static void read(this ByteArray ba, out ushort v) { v = 0; ba.read(ref v); }
        public static void read(this ByteArray ba, out int v) { v = 0; ba.read(ref v); }
        public static void read(this ByteArray ba, out uint v) { v = 0; ba.read(ref v); }
        public static void read(this ByteArray ba, out long v) { v = 0; ba.read(ref v); }
        public static void read(this ByteArray ba, out ulong v) { v = 0; ba.read(ref v); }
        public static void read(this ByteArray ba, out float v) { v = 0; ba.read(ref v); }
        public static void read(this ByteArray ba, out double v) { v = 0; ba.read(ref v); }
        /// <summary>
        /// A string starts from null, the default for a reference type, where the numeric overloads
        /// start from 0.
        /// </summary>
        public static void read(this ByteArray ba, out string v) { v = null; ba.read(ref v); }
    }
}
