/*
 * Adds per-seat tracking to the notice manager: the latest item for each seat is kept in objDict
 * so clear can hide and recycle it.
 */
using UnityEngine;
using System.Collections.Generic;
using QWData;
using ValbeRo;
public class ShowSeatNotifyMgr :ShowNotifyMgr, IShowSeatNotifyMgr,IShowNotifyMgr
{
    protected Dictionary<UserSeat, GameObject> objDict = new Dictionary<UserSeat, GameObject>();

    public virtual void show() { }
    public virtual void show(IRoomUser user) { }

    public virtual void show(string msg, UserSeat seat) 
    {
        ISeatInfo seatInfo;
        ShowNotifyItem item = getItem<ShowNotifyItem>();
        seatInfo = GameController.getUserSeat(seat);
        item.show(msg, seatInfo.notifyPoint);
        // A second show for the same seat overwrites the entry, so clear reaches only the newest
        // item.
        objDict[seat] = item.gameObject;
    }

    public virtual void clear(UserSeat seat)
    {
        GameObject obj;
        if (!objDict.ContainsKey(seat))
        {
            return;
        }
        obj = objDict[seat];

        // An entry that holds null is still removed from the dictionary.
        if (obj != null)
        {
            obj.SetActive(false);
            MonoManagerBase<PoolManager, IPoolManager>.instance.recycle(obj, 0f);
        }
        objDict.Remove(seat);
    }
}
