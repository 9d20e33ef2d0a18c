/*
 * Notification carrying a list of uint ids. packData writes the header, a uint count, each id,
 * then the tail. getData reads the count and appends that many ids to vecId.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
namespace FishStructs
{
    public class protoFunctionOpenNotify : MsgHead
    {
        public List<uint> vecId = new List<uint>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // An empty list is written as a single 0 with no ids; [1, 2, 3] becomes 3, 1, 2, 3.
            uint num = (uint)vecId.Count;
            ba.write(num);
            foreach (uint current in vecId)
            {
                ba.write(current);
            }
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            uint num = 0u;
            ba.read(ref num);
            for (uint num2 = 0u; num2 < num; num2++)
            {
                uint item = 0u;
                ba.read(ref item);
                vecId.Add(item);
            }
        }
    }
}
