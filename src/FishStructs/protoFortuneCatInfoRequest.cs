/*
 * Request message carrying a single uin. The constructor presets protocol_id from
 * MsgType.FORTUNECAT_INFO_REQUEST. packData writes the header, uin and tail, and getData reads the
 * header and then uin.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

namespace FishStructs
{
    public class protoFortuneCatInfoRequest : MsgHead
    {
        /// <summary>
        /// This is the only place this class sets protocol_id, so instances built any other way
        /// keep whatever the base class holds.
        /// </summary>
        public protoFortuneCatInfoRequest() { protocol_id = (uint)MsgType.FORTUNECAT_INFO_REQUEST; }
        public uint uin;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
        }
    }
}
