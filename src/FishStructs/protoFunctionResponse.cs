/*
 * Response holding a list of FunctionInfo entries, each sent as id followed by status. packData
 * writes the header, the uint entry count, every id/status pair, then the tail. getData reads the
 * count, builds a new FunctionInfo for each pair and appends it to vecFunction.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
namespace FishStructs
{
    public class protoFunctionResponse : MsgHead
    {
        public List<FunctionInfo> vecFunction = new List<FunctionInfo>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // With two entries the body is 2, id1, status1, id2, status2; an empty list writes
            // only 0.
            uint num = (uint)vecFunction.Count;
            ba.write(num);
            foreach (FunctionInfo current in vecFunction)
            {
                ba.write(current.id);
                ba.write(current.status);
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
                FunctionInfo item = new FunctionInfo();
                ba.read(ref item.id);
                ba.read(ref item.status);
                vecFunction.Add(item);
            }
        }
    }
}
