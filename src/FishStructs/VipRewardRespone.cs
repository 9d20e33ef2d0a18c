/*
 * Packs and unpacks a list of VIP reward entries as a count followed by each entry's level and
 * status.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class VipRewardRespone : MsgHead
    {
        public List<VipRewardInfo> vip_reward_list = new List<VipRewardInfo>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            // The count prefix tells getData how many level/status pairs follow. With two entries,
            // the body is 2, level, status, level, status.
            uint count = (uint)vip_reward_list.Count;
            ba.write(count);
            foreach (VipRewardInfo vipRewardInfo in vip_reward_list)
            {
                ba.write(vipRewardInfo.vip_level);
                ba.write(vipRewardInfo.status);
            }
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            uint count = 0u;
            ba.read(ref count);
            // A count of zero reads nothing further and leaves the list unchanged.
            for (uint i = 0u; i < count; i++)
            {
                VipRewardInfo vipRewardInfo = new VipRewardInfo();
                ba.read(ref vipRewardInfo.vip_level);
                ba.read(ref vipRewardInfo.status);
                // Entries are appended to the existing list, so calling getData twice on one
                // object keeps the earlier entries too.
                vip_reward_list.Add(vipRewardInfo);
            }
        }
    }
}
