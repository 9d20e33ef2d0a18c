/*
 * Declares an empty VIP broadcast item type and a game broadcaster for Fish-channel messages, with
 * a localized default message, capacity 1 and tween time 12.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class BroadcastVipItem : BroadcastItem
{
}

public class GameBroadcastMgr : BaseBroadcastMgr
{
    protected override void onAwake()
    {
        _defaultMsg = ValbeRo.LanguageManager.getValue(130469);

        capacity = 1;
        tweenTime = 12f;
    }

    protected override string getMsg()
    {
        return QWData.DataModule<QWData.DataBroadcast>.instance.getData(QWData.BroadcastType.Fish);
    }
}
