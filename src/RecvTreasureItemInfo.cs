/*
 * Handles the server's chest-info reply by closing the wait window opened by the chest-info
 * request. It copies the lottery id, level, VIP and recharge limits, remaining times, rewards and
 * costs into a new TreasureItem. It then stores that item in DataTreasureSeas and announces the
 * chest id through recvTreasureChestInfo.
 */
using ValbeRo;
using UnityEngine;
using QWData;
using DG.Tweening;
using FishStructs;

public class RecvTreasureItemInfo : RecvmsgBase
{
    public RecvTreasureItemInfo()
    {
        
    }

    
    protected override bool onRecv()
    {
        WaitWindow.instance.hide();
        var info = new protoQueryTreasureChestInfoResponse(msgdata);
        var treasureItem = new TreasureItem();
        treasureItem.tid = info.lottery_id;
        treasureItem.limitLevelMin = info.limitLevelMin;
        treasureItem.limitVipMin = info.limitVipMin;
        treasureItem.limitTotalRechargeMin = info.limitTotalRechargeMin;
        treasureItem.leftTimes = info.leftTimes;
        foreach (var VARIABLE in info.vecRewardInfo)
        {
           treasureItem.AddReward(VARIABLE);
        }

        foreach (var item in info.constInfo)
        {
            treasureItem.AddCost(item.costType,item.cost);
        }
       
        // The item is stored before the event is sent, so a listener that looks the id up in
        // DataTreasureSeas finds it.
        DataModule<DataTreasureSeas>.instance.AddTreasureItem(treasureItem);

        EventSystem.sendEvent(Event_UI.recvTreasureChestInfo, info.lottery_id);
        return true;
    }
}
