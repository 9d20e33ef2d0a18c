/*
 * Packs and unpacks a reply holding an integer hRet followed by a result string.
 */
namespace FishStructs
{
    public class MiGuPayResultRespone : MsgHead
    {
        public int hRet;
        public string result;

        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            // The integer goes before the string, and getData must keep that same order.
            ba.write(this.hRet);
            ba.write(this.result);
            this.packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.hRet);
            ba.read(ref this.result);
        }
    }
}
