/*
 * Hall broadcaster: on awake it sets the localized default message, capacity 1 and tween time 12,
 * and it reads Fish-channel messages.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class HallBroadcastMgr : BaseBroadcastMgr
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
