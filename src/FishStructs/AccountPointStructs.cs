/*
 * Two point messages: a request holding one uint user number and a response holding two uints.
 * Each packData writes the header, then its fields, then the tail, and getData reads the header
 * and then the same fields in order.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class protoAccountPointRequest : MsgHead
    {
		public uint uin;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
			packHeader(ba);
			ba.write(uin);
			packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
        }
    }

	public class protoAccountPointResponse : MsgHead
    {
        public uint canUsePointToday;
        public uint userPoint;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
			packHeader(ba);
			ba.write(canUsePointToday);
			ba.write(userPoint);
			packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
			getHeader(ba);
			// Reads must follow the order packData writes. Both fields are uint, so swapping these
			// two lines would silently exchange the values.
			ba.read(ref canUsePointToday);
			ba.read(ref userPoint);
        }
    }
}
