/*
 * Rank-query request whose four unsigned fields follow the header in the order uin, roomId,
 * scheduleId, type, and are read back in that order.
 */
namespace FishStructs
{
    public class protoHallCompeteRankRequest : MsgHead
    {
        /// <summary>
        /// New instances come with protocol_id preset to the compete-rank request type.
        /// </summary>
        public protoHallCompeteRankRequest() { protocol_id = (uint)MsgType.HALL_COMPETE_RANK_REQUEST; }
        public uint uin;
        public uint roomId;
        public uint scheduleId;
        public uint type;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(roomId);
            ba.write(scheduleId);
            ba.write(type);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref roomId);
            ba.read(ref scheduleId);
            ba.read(ref type);
        }
    }
}
