/*
 * Packs and unpacks a message carrying a uin and old and new password strings.
 */
namespace FishStructs
{
    public class ModifyBankPassWdRequest : MsgHead
    {
        /// <summary>
        /// protocol_id is set at construction, so every new instance is tagged
        /// MODIFY_BANK_PASSWD_REQUEST before packing.
        /// </summary>
        public ModifyBankPassWdRequest() { protocol_id = (uint)MsgType.MODIFY_BANK_PASSWD_REQUEST; }
        public uint uin;
        public string old_passwd;
        public string new_passwd;

        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.uin);
            // The old password precedes the new one on the wire; swapping these lines would put
            // each value in the other's slot.
            ba.write(this.old_passwd);
            ba.write(this.new_passwd);
            this.packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.uin);
            ba.read(ref this.old_passwd);
            ba.read(ref this.new_passwd);
        }
    }
}
