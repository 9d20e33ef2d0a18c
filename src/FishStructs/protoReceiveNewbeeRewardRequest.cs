/*
 * Asks to claim a new player guide reward; uin and type follow the header in that order.
 */
namespace FishStructs {
    // 领取新手指引奖励协议
    public class protoReceiveNewbeeRewardRequest : MsgHead {
        /// <summary>
        /// Sets protocol_id from MsgType at construction, before any packing.
        /// </summary>
        public protoReceiveNewbeeRewardRequest() { protocol_id = (uint)MsgType.RECEIVE_NEWBEE_REWARD_REQUEST; }
        public uint uin;
        public uint type;
        override public void packData( ByteArray ba)
        {
			packHeader( ba );
			ba.write(uin);
			ba.write(type);
            packTail( ba );
        }

        override public void getData( ByteArray ba)
        {
			getHeader( ba );
			ba.read(ref uin);
			ba.read(ref type);
        }
    }
}
