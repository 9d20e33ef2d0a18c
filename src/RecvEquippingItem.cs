/*
 * Handles game-server replies for a single wear request and for the full worn-item list, updating
 * the equipped barbette type and raising a UI event for each.
 */
using System;
using FishStructs;
using QWData;
using ValbeRo;

public class RecvEquippingItem : RecvmsgBase
{
    protected override bool onRecv()
    {
        WaitWindow.instance.hide();
        protoItemWearResponseV1 item = new(msgdata);
        // Only result 0 changes the equipped type; other results still reach the event below.
        if (item.result == 0)
        {
            // Type 1 equips itemTypeId; any other type resets to TYPE_UNKNOWN.
            if (item.type == 1)
            {
                DataProps.instance.EquipBarbetteType = GlobalTool.getEnumValue((int)item.itemTypeId, PropsType.TYPE_UNKNOWN);
            }
            else
            {
                DataProps.instance.EquipBarbetteType = PropsType.TYPE_UNKNOWN;
            }
        }
        EventSystem.sendEvent(Event_UI.recvEquippingItem, item.result);

        return true;
    }
}

public class RecvUserEquipedItem : RecvmsgBase
{
    protected override bool onRecv()
    {
        protoUserWearedItemsResponse item = new(msgdata);
        // Clears so the stored list mirrors this reply; the equipped type is not reset here.
        DataGunEquip.instance.clear();
        foreach (WearedItemInfo wrt in item.infoList)
        {
            GunItemEquipInfo tmp = new();
            tmp.itemTypeId = wrt.itemTypeId;
            tmp.status = wrt.status;
            tmp.leftTime = wrt.leftTime;
            tmp.reverse2 = wrt.reverse2;
            tmp.recvTime = DateTime.Now.Ticks;
            // Status 1 marks the worn item; if several have it, the last one wins.
            if (wrt.status == 1)
            {
                DataProps.instance.EquipBarbetteType = GlobalTool.getEnumValue((int)wrt.itemTypeId, PropsType.TYPE_UNKNOWN);
            }
            DataGunEquip.instance.AddData(tmp.itemTypeId, tmp);
        }

        EventSystem.sendEvent(Event_UI.recvUserGunEquipList, null);

        return true;
    }
}
