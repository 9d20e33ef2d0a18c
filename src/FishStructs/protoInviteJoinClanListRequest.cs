/*
 * Carries a clan-list query with uin, a page number and a name string. packData writes them
 * between header and tail, and getData reads them in the same order. This class has no constructor
 * that presets protocol_id.
 */
using UnityEngine;

namespace FishStructs
{
    public class protoInviteJoinClanListRequest : MsgHead
    {
        public uint uin;
        public uint page;
        public string name;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(page);
            // name is the last body field, written after the two numbers.
            ba.write(name);
            packTail(ba);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref page);
            ba.read(ref name);
        }
    }
}
