/*
 * Wraps a single uin in a message tagged as a resume-heartbeat request. Packing writes header, uin
 * and tail, and reading takes header and uin.
 */
namespace FishStructs
{
    using System.Runtime.CompilerServices;

    public class protoResumeHeartbeatRequest : MsgHead
    {
        public protoResumeHeartbeatRequest() { protocol_id = (uint)MsgType.RESUME_HEARTBEAT_REQUEST; }
        public uint uin;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            // The field read mirrors the single write in packData.
            ba.read(ref uin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            packTail(ba);
        }
    }
}
