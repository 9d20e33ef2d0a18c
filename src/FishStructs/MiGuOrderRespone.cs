/*
 * Packs and unpacks a reply holding a signed integer result followed by an orderid string, placed
 * after the inherited header.
 */
namespace FishStructs
{
    public class MiGuOrderRespone : MsgHead
    {
        public int result;
        public string orderid;

        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.result);
            ba.write(this.orderid);
            this.packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            // The integer is read before the string, mirroring packData.
            ba.read(ref this.result);
            ba.read(ref this.orderid);
        }
    }
}
