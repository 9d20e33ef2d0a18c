/*
 * Shows a pooled energy notice, with text from language key 200108, at the seat's notify point,
 * and only for a user whose isSelf is true.
 */
using UnityEngine;
using QWData;
using ValbeRo;

public class ShowEnergyMgr : ShowSeatNotifyMgr
{
    protected override void onAwake()
    {
        prefab = "Energy";
        path = "GameScene/ShowText/Energy/Energy";
    }
    public override void show(IRoomUser user)
    {
        string msg;
        if (!user.isSelf)
        {
            return;
        }
        msg = LanguageManager.getValue(200108);
        show(msg,user.seat);
        
    }

    public override void show(string msg, UserSeat seat)
    {
        ISeatInfo seatInfo;
        ShowNotifyItemEnergy item = getItem<ShowNotifyItemEnergy>();
        seatInfo = GameController.getUserSeat(seat);
        item.show(msg, seatInfo.notifyPoint);
        // Recording the item for its seat lets clear hide and recycle it later.
        objDict[seat] = item.gameObject;
    }

}
