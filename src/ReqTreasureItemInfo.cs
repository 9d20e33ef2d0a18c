/*
 * Requests the details of one chest from the game server after showing the wait window, which the
 * chest-info reply handler hides when the answer arrives.
 */
using DG.Tweening;
using FishStructs;
using ValbeRo;
using UnityEngine;

public class ReqTreasureItemInfo : ReqmsgBase
{
    public ReqTreasureItemInfo()
    {

    }

    public void req(uint _acti_id)
    {
        WaitWindow.instance.show(0f, false, null);
        var msg = new protoQueryTreasureChestInfoRequest();
        msg.uin = QWData.DataModule<QWData.DataUser>.instance.uin;
        msg.lottery_id = _acti_id;
        this.send(msg, SEVER_TYPE.GAME_SERVER);
    }
}
