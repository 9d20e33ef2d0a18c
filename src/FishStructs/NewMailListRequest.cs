/*
 * Packs and unpacks a message whose body is only a uin; the constructor tags each instance with
 * NEW_MAILLIST_REQUEST.
 */
namespace FishStructs
{
    public class NewMailListRequest : MsgHead
    {
        public NewMailListRequest() { protocol_id = (uint)MsgType.NEW_MAILLIST_REQUEST; }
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
