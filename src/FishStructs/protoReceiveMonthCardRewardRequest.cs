/*
 * Asks to claim a month card reward for one user; only uin follows the header.
 */
namespace FishStructs {
    // 领取月卡奖励协议
    public class protoReceiveMonthCardRewardRequest : MsgHead {
        /// <summary>
        /// Sets protocol_id from MsgType when the object is built, so callers need not set it
        /// themselves.
        /// </summary>
        public protoReceiveMonthCardRewardRequest() { protocol_id = (uint)MsgType.RECEIVE_MONTH_CARD_REWARD_REQUEST; }
        public uint uin;
        override public void packData( ByteArray ba)
        {
			packHeader( ba );
			ba.write(uin);
            packTail( ba );
        }

        override public void getData( ByteArray ba)
        {
			getHeader( ba );
			ba.read(ref uin);
        }
    }
}
