/*
 * Carries nine string fields between the inherited header and tail. packData writes them and
 * getData reads them back in the same sequence, so each value is known only by its position.
 */
namespace FishStructs
{
    public class MiGuPayResultRequest : MsgHead
    {
        public string userId;
        public string contentId;
        public string consumeCode;
        public string cpId;
        /// <summary>
        /// hRet is a string here, while MiGuPayResultRespone keeps its hRet as an int.
        /// </summary>
        public string hRet;
        public string status;
        public string versionId;
        public string cpparam;
        public string packageID;

        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.userId);
            ba.write(this.contentId);
            ba.write(this.consumeCode);
            ba.write(this.cpId);
            ba.write(this.hRet);
            ba.write(this.status);
            ba.write(this.versionId);
            ba.write(this.cpparam);
            ba.write(this.packageID);
            this.packTail(ba);
        }

        /// <summary>
        /// Each field is passed by reference so ByteArray.read can assign it directly; packageID is
        /// the last value read.
        /// </summary>
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.userId);
            ba.read(ref this.contentId);
            ba.read(ref this.consumeCode);
            ba.read(ref this.cpId);
            ba.read(ref this.hRet);
            ba.read(ref this.status);
            ba.read(ref this.versionId);
            ba.read(ref this.cpparam);
            ba.read(ref this.packageID);
        }
    }
}
