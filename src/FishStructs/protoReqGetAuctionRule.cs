/*
 * Sends a single uin value in a message typed as an auction-rule request. The constructor sets the
 * type, and packing writes header, uin, tail.
 */
namespace FishStructs
{
    using System.Runtime.CompilerServices;

    public class protoReqGetAuctionRule : MsgHead
    {
        public protoReqGetAuctionRule() { protocol_id = (uint)MsgType.PROTO_REQ_GETAUCTIONRULE; }
        public uint uin;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            // The read side consumes just the header and uin, mirroring packData minus the tail.
            ba.read(ref uin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            packTail(ba);
        }
    }
}
