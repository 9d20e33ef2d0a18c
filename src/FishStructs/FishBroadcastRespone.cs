/*
 * Broadcast message holding a nick string, a room id, a fish id and a coin amount. The byte-array
 * constructor parses data immediately, and packData and getData share the field order nick,
 * roomId, FishId, coin.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class FishBroadcastRespone : MsgHead
    {
        public FishBroadcastRespone() { }
        public FishBroadcastRespone(byte[] data) { getData(new ByteArray(data)); }

        public string nick;
        public uint roomId;
        public uint FishId;
        public uint coin;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            while (true)
            {
                packHeader(ba);
                ba.write(nick);
                ba.write(roomId);
                ba.write(FishId);
                ba.write(coin);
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
                // The string comes first, so the numeric fields are read only after it has been
                // consumed.
                ba.read(ref nick);
                ba.read(ref roomId);
                ba.read(ref FishId);
                ba.read(ref coin);
                return;
            }
        }
    }
}
