/*
 * Packs and unpacks a message carrying uin, amount, channel, deviceid and source, in a fixed field
 * order between the inherited header and tail.
 */
namespace FishStructs
{
    public class MiGuOrderRequest : MsgHead
    {
        public uint uin;
        public uint amount;
        public string channel;
        public string deviceid;
        public uint source;

        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.uin);
            ba.write(this.amount);
            ba.write(this.channel);
            ba.write(this.deviceid);
            ba.write(this.source);
            this.packTail(ba);
        }

        /// <summary>
        /// Fields are read in exactly the order packData writes them; changing the order on either
        /// side would misalign every later field.
        /// </summary>
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.uin);
            ba.read(ref this.amount);
            ba.read(ref this.channel);
            ba.read(ref this.deviceid);
            ba.read(ref this.source);
        }
    }
}
