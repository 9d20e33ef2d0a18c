/*
 * Request message with uin, source, channel and version. packData writes them after the header in
 * that order and getData reads them in the same order, with the channel string sitting between the
 * numeric fields.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class FunctionLimitRequest : MsgHead
    {
        /// <summary>
        /// No constructor sets protocol_id here, so it keeps whatever MsgHead gives it.
        /// </summary>
        public uint uin;
        public uint source;
        public string channel;
        public uint version;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            while (true)
            {
                packHeader(ba);
                ba.write(uin);
                ba.write(source);
                ba.write(channel);
                ba.write(version);
                packTail(ba);
                return;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            while (true)
            {
                getHeader(ba);
                ba.read(ref uin);
                ba.read(ref source);
                ba.read(ref channel);
                ba.read(ref version);
                return;
            }
        }
    }
}
