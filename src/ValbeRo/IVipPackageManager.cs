/*
 * VIP discount gift contract: request info and receive the current and next-level gift lists with
 * an activity flag, and buy by recharge id and receive the reply.
 */
using System.Collections.Generic;
using UnityEngine;
using FishStructs;

namespace ValbeRo
{
    public interface IVipPackageManager
    {
        //VIP特惠礼包信息协议
        void SendVipPackageInfoReq();

        void OnRecvVipPackageInfo(List<DiscountGift> giftList, List<DiscountGift> nextLevelGiftList, uint showActivityFlag);

        //购买VIP特惠礼包协议
        void SendBuyVipPackageReq(uint rechargeID);

        void OnRecvBuyVipPackageRsp();
    }
}
