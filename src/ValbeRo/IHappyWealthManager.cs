/*
 * Receives the treasure notice list and the user's treasure detail response.
 */
using System.Collections.Generic;
using FishStructs;
using QWData;

namespace ValbeRo
{
    public interface IHappyWealthManager
    {
        void SetHappyWealthBullet(List<TreasureNotice> NoticeList);
        void SetHappyWealthUserData(protoTreasureDetailResponse msg);
    }
    
}
