/*
 * Response to the fortune-cat info request. It holds a cost type and amount, the tries left, a
 * recharge id, a url string and a list of uint reward values. packData writes those fixed fields
 * in declaration order, then a uint count and each reward, then the tail. getData reads them back
 * in exactly that order, so the field sequence is the layout on the wire.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
namespace FishStructs
{
    public class protoFortuneCatInfoResponse : MsgHead
    {
        public protoFortuneCatInfoResponse() { }
        /// <summary>
        /// Parses the given bytes at construction, so a new instance is ready to read.
        /// </summary>
        public protoFortuneCatInfoResponse(byte[] data) { getData(new ByteArray(data)); }

        public uint costType;

        public uint cost;

        public uint leftTimes;

        public uint rechargeId;

        public string url;

        public List<uint> vecRewardInfo = new List<uint>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(costType);
            ba.write(cost);
            ba.write(leftTimes);
            ba.write(rechargeId);
            ba.write(url);
            // For example, rewards [5, 9] are written as 2, 5, 9.
            uint num = (uint)vecRewardInfo.Count;
            ba.write(num);
            foreach (uint current in vecRewardInfo)
            {
                ba.write(current);
            }
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref costType);
            ba.read(ref cost);
            ba.read(ref leftTimes);
            ba.read(ref rechargeId);
            ba.read(ref url);
            uint num = 0u;
            ba.read(ref num);
            // Each reward read is appended, so earlier contents of vecRewardInfo are kept.
            for (uint num2 = 0u; num2 < num; num2++)
            {
                uint item = 0u;
                ba.read(ref item);
                vecRewardInfo.Add(item);
            }
        }
    }
}
