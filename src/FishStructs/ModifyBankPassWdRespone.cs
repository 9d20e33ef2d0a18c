/*
 * Packs and unpacks a message whose only body field is a uin, placed between the inherited header
 * and tail.
 */
namespace FishStructs
{
    public class ModifyBankPassWdRespone : MsgHead
    {
        public uint uin;

        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.uin);
            this.packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.uin);
        }
    }
}
