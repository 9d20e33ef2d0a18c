/*
 * Replies to a new player guide reward claim with a uint result, unlike the int result in the
 * month card reply.
 */
namespace FishStructs {
    // 领取新手指引奖励
    public class protoReceiveNewbeeRewardResponse : MsgHead {
        public protoReceiveNewbeeRewardResponse() { }
        /// <summary>
        /// Builds the object straight from received bytes by running getData.
        /// </summary>
        public protoReceiveNewbeeRewardResponse(byte[] data) { getData(new ByteArray(data)); }

        public uint result;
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
