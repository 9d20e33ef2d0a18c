/*
 * Request message with source, channel and version, tagged by its constructor with the
 * GAME_SWITCH_REQUEST protocol id. Both methods walk the fields in that order.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class GameSvrSwitchRequest : MsgHead
    {
        public GameSvrSwitchRequest() { protocol_id = (uint)MsgType.GAME_SWITCH_REQUEST; }
        public uint source;
        public string channel;
        public uint version;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            while (true)
            {
                packHeader(ba);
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
                ba.read(ref source);
                // The channel string sits between two numbers, so reading it out of turn would
                // misalign version.
                ba.read(ref channel);
                ba.read(ref version);
                return;
            }
        }
    }
}
