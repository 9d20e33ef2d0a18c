/*
 * Request message with a uin and a task id, tagged by its constructor with the
 * GET_LIVENESS_GIFT_REQUEST protocol id. Both methods handle uin before task_id.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class GetLivenessGiftRequest : MsgHead
    {
        public GetLivenessGiftRequest() { protocol_id = (uint)MsgType.GET_LIVENESS_GIFT_REQUEST; }
        public uint uin;
        public uint task_id;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            while (true)
            {
                packHeader(ba);
                ba.write(uin);
                ba.write(task_id);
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
                ba.read(ref task_id);
                return;
            }
        }
    }
}
