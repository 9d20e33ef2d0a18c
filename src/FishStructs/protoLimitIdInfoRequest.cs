/*
 * Limit-id-info request with uin, source, a channel string and version, packed between the MsgHead
 * header and tail and parsed in the same order.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class protoLimitIdInfoRequest : MsgHead
    {
        public uint uin;
        public uint source;
        public string channel;
        public uint version;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(source);
            // The string sits between numeric fields, so version is only reached once channel has
            // been read in full.
            ba.write(channel);
            ba.write(version);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref source);
            ba.read(ref channel);
            ba.read(ref version);
        }
    }
}
