/*
 * Packs a uin into a message typed as an upload-token request. The constructor tags the type, and
 * getData and packData handle the single field after the header.
 */
namespace FishStructs
{
    using System.Runtime.CompilerServices;

    public class protoReqGetUploadToken : MsgHead
    {
        public protoReqGetUploadToken() { protocol_id = (uint)MsgType.PROTO_REQ_GETUPLOADTOKEN; }
        public uint uin;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            // The header must be written before the field so the receiver can read it first.
            packHeader(ba);
            ba.write(uin);
            packTail(ba);
        }
    }
}
