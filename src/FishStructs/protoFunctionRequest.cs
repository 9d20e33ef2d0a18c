/*
 * Request carrying two uint fields, uin then type. packData writes the header, uin, type and the
 * tail, and getData reads the header, uin and type. The order must match on both sides.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
namespace FishStructs
{
    public class protoFunctionRequest : MsgHead
    {
        public uint uin;

        public uint type;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(type);
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref type);
        }
    }
}
