/*
 * Request holding one uin, written after the header and followed by the tail when packed.
 */
namespace FishStructs
{
    public class protoHallCompeteInfoRequest : MsgHead
    {
        /// <summary>
        /// Each new instance starts with protocol_id set to the compete-info request type, so
        /// callers need not assign it.
        /// </summary>
        public protoHallCompeteInfoRequest() { protocol_id = (uint)MsgType.HALL_COMPETE_INFO_REQUEST; }
        public uint uin;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
        }
    }
}
