/*
 * Replies to a month card reward claim with one int result after the header.
 */
namespace FishStructs {
    //*********************月卡协议***************************
    // 领取月卡奖励协议回复
    public class protoReceiveMonthCardRewardResponse : MsgHead {
        public protoReceiveMonthCardRewardResponse() { }
        /// <summary>
        /// Decodes the byte array at construction, so result is already set when the constructor
        /// returns.
        /// </summary>
        public protoReceiveMonthCardRewardResponse(byte[] data) { getData(new ByteArray(data)); }

        public int result;

        override public void packData( ByteArray ba)
        {
			packHeader( ba );
			ba.write(result);
            packTail( ba );
        }

        override public void getData( ByteArray ba)
        {
			getHeader( ba );
			ba.read(ref result);
        }
    }
}
