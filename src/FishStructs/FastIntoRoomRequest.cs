/*
 * Request message holding a uin and a game type id. The constructor stamps the FASTINTOROOMREQUEST
 * protocol id, and packData and getData handle uin before game_typeid.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class FastIntoRoomRequest : MsgHead
    {
        public FastIntoRoomRequest() { protocol_id = (uint)MsgType.FASTINTOROOMREQUEST; }
        public uint uin;
        public uint game_typeid;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            while (true)
            {
                packHeader(ba);
                ba.write(uin);
                ba.write(game_typeid);
                packTail(ba);
                return;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            while (true)
            {
                // Only the header is read here; no tail is read to mirror packTail.
                getHeader(ba);
                ba.read(ref uin);
                ba.read(ref game_typeid);
                return;
            }
        }
    }
}
