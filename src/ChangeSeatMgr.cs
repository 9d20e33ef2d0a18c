/*
 * Sends a seat change request only after local checks pass. When a check fails, it shows a notice
 * with a single Confirm button and sends nothing.
 */
using UnityEngine;
using QWData;
using DaldaDor;
using ValbeRo;

public class ChangeSeatMgr {

    public static void changeSeat(uint roomId, uint tableId, byte seatId)
    {
        if (!canChange())
        {
            return;
        }
        ReqChangeSeat req = new ReqChangeSeat();
        req.send(roomId, tableId, seatId);
    }

    /// <summary>
    /// Blocks the change when there is no seat for the local player, when that seat's gun is of the
    /// Energy type, or while bullets are still counted for the local player.
    /// </summary>
    private static bool canChange()
    {
        ISeatInfo seat = ControllerBase<GameController>.instance.userSeatMgr.getSelfSeat();
        if (SystemObjectEx.IsNullOrDestroyed(seat))
        {
            return false;
        }

        ISeatGunMgr mgr = seat.theGun;
        SeatGunType gunType = mgr.curSeatGunType;
        // The Energy check comes before the bullet count, so when both apply only the Energy
        // notice is shown.
        if(gunType == SeatGunType.Energy)
        {	
			MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(150122), string.Empty, false, true);
            return false;
        }
        // Even one bullet counted for the local player blocks the change.
        if (GameController.getSceneMgr().BulletMgr.getSelfCount() > 0)
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(171026008), string.Empty, false, true);
            return false;
        }
        return true;
    }
}
