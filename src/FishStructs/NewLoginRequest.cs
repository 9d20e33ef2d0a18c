/*
 * Serializes a twelve-field login message that mixes strings and unsigned integers, between the
 * inherited header and tail. The constructor tags each instance with NEW_LOGIN_REQUEST. packData
 * and getData walk the fields in the same order, so any added field must go into both methods at
 * the same position.
 */
namespace FishStructs
{
    public class NewLoginRequest : MsgHead
    {
        public NewLoginRequest() { protocol_id = (uint)MsgType.NEW_LOGIN_REQUEST; }
        public string device_id;
        public string account;
        public string passwd;
        public uint new_flag;
        public uint source;
        public uint chg_account_flag;
        public uint version;
        public string channel;
        /// <summary>
        /// ip is held as a single uint, not as a string.
        /// </summary>
        public uint ip;
        public uint reserve1;
        public uint reserve2;
        public string reserve3;

        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.device_id);
            ba.write(this.account);
            ba.write(this.passwd);
            ba.write(this.new_flag);
            ba.write(this.source);
            ba.write(this.chg_account_flag);
            ba.write(this.version);
            ba.write(this.channel);
            ba.write(this.ip);
            // The three reserve fields are serialized like the others, so they must stay in place
            // to keep the layout of the message.
            ba.write(this.reserve1);
            ba.write(this.reserve2);
            ba.write(this.reserve3);
            this.packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.device_id);
            ba.read(ref this.account);
            ba.read(ref this.passwd);
            ba.read(ref this.new_flag);
            ba.read(ref this.source);
            ba.read(ref this.chg_account_flag);
            ba.read(ref this.version);
            ba.read(ref this.channel);
            ba.read(ref this.ip);
            ba.read(ref this.reserve1);
            ba.read(ref this.reserve2);
            ba.read(ref this.reserve3);
        }
    }
}
