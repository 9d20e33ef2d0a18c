/*
 * Shows the localized here-marker at the local player's seat, then activates and plays that seat's
 * mask child, which fades out and deactivates itself when its timeline ends.
 */
using UnityEngine;
using QWData;
using ValbeRo;

public class ShowHereMgr : ShowSeatNotifyMgr
{
    protected override void onAwake()
    {
        prefab = "Here";
        path = "GameScene/ShowText/Here/Here";
    }
    public override void show()
    {
        // Shows nothing when no self user is found or it has been destroyed.
        IRoomUser u = DataModule<DataGame>.instance.room.getSelf();
        if (SystemObjectEx.IsNullOrDestroyed(u))
        {
            return;
        }
        show(LanguageManager.getValue(200200), u.seat);
    }
    public override void show(string msg, UserSeat seat)
    {
        ShowNotifyItem item = getItem<ShowNotifyItem>();
        ISeatInfo seatInfo;
        seatInfo = GameController.getUserSeat(seat);
        item.show(msg, seatInfo.herePoint);        
        objDict[seat] = item.gameObject;
        showHereMask(seat);
    }

    void showHereMask(UserSeat seat)
    {
        GameObject maskObj = null;
        HereMaskItem mask = null;
        Transform maskicon = null;
        // The mask child is found by the seat value's string form, so each seat needs a child with
        // that name under this transform.
        maskicon =  _transform.FindChild(seat.ToString());
        maskObj = maskicon.gameObject;
        maskObj.SetActive(true);
        mask = maskObj.GetComponent<HereMaskItem>();
        if (mask == null)
        {
            mask = maskObj.AddComponent<HereMaskItem>();
        }
        mask.show();
    }
}
