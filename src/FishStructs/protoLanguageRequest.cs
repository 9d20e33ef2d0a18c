/*
 * Language request that sets its own protocol_id in the constructor, then serialises uin and
 * languageId between the MsgHead header and tail.
 */
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class protoLanguageRequest : MsgHead
    {
        /// <summary>
        /// Because protocol_id is assigned here, callers need not set the LANGUAGE_REQUEST type
        /// themselves before packing.
        /// </summary>
        public protoLanguageRequest() { protocol_id = (uint)MsgType.LANGUAGE_REQUEST; }
        public uint uin;
        public uint languageId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(languageId);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref languageId);
        }
    }
}
