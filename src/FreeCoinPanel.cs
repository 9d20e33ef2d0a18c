/*
 * Window that hosts the free-coin entries. Each reShow asks the child entries to refresh their
 * data. Releasing the window clears the free-coin red dot if it is still showing.
 */
using ValbeRo;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class FreeCoinPanel : WindowBase
{
    public override void reShow()
    {
        base.reShow();

        // GetComponentsInChildren skips inactive objects by default, so entries that hid
        // themselves in Awake are not refreshed.
        FreeCoinItemBase[] itemList = _gameObject.GetComponentsInChildren<FreeCoinItemBase>();

        int count = itemList.Length;

        for (int i = 0; i < count; ++i )
        {
            itemList[i].FreshData();
        }
    }

    protected override void onShow()
    {
        base.onShow();
        MonoManagerBase<AntiAddictionManager, IAntiAddictionManager>.instance.ShowAntiAddictionNotify();
    }

    protected override void onRelease()
    {
        base.onRelease();
        RedDotItem item = ManagerBase<RedDotManager, IRedDotManager>.instance.GetDataItem(RedDotType.FreeCoinButton, RedDotGroup.FreeCoin);
        // The red dot is cleared only when its item exists and is visible. The local event and the
        // server request are then sent together.
        if (item != null)
        {
            if (item.show)
            {
                ManagerBase<RedDotManager, IRedDotManager>.instance.SendEvent(RedDotType.FreeCoinButton, false, 0, RedDotGroup.FreeCoin);
                ManagerBase<RedDotManager, IRedDotManager>.instance.ReqSetRedDotStatus(3, 102, 0, 0);
            }
        }

    }
}
