/*
 * Hall broadcaster for VIP-channel messages. It is deactivated when the VIPTABLEROOM switch is
 * off. It builds its items from the pooled VIP prefab under the mask. It moves itself 500 units up
 * while no VIP message is present and returns to its original spot when one arrives.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class HallVipBroadcastMgr : BaseBroadcastMgr
{
    Vector3 position;
    protected override void onAwake()
    {
        gameObject.SetActive(QWData.DataModule<QWData.DataSwitch>.instance.SwitchFlag(SwitchDefine.VIPTABLEROOM));

        // This is captured once here, and getMsg depends on it to undo the upward shift.
        position = transform.localPosition;

        _defaultMsg = ValbeRo.LanguageManager.getValue(130469);

        capacity = 1;
        tweenTime = 12f;
    }

    protected override BroadcastItem getItem()
    {
        GameObject obj = ValbeRo.MonoManagerBase<ValbeRo.PoolManager, ValbeRo.IPoolManager>.instance.getGameObject("UIItem/BroadVipItem", 20);

        obj.SetActive(true);

        UITools.addChild(_mask.transform, obj);

        // A pooled object may already carry the component, so the component is added only when it
        // is missing.
        BroadcastItem item = obj.GetComponent<BroadcastVipItem>();
        if (item == null)
            item = obj.AddComponent<BroadcastVipItem>();

        return item;
    }

    protected override string getMsg()
    {
        string msg = QWData.DataModule<QWData.DataBroadcast>.instance.getData(QWData.BroadcastType.VipFish);

        if (StringTools.IsNullOrEmpty(msg))
            transform.localPosition = new Vector3(position.x, position.y + 500, position.z);
        else
            transform.localPosition = position;

        return msg;
    }
}
