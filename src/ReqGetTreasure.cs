/*
 * Sends a chest lottery request for the given chest id, stamped with the current user's uin, to
 * the game server, without showing a wait window.
 */
using DG.Tweening;
using FishStructs;
using ValbeRo;
using UnityEngine;

public class ReqGetTreasure : ReqmsgBase
{
    public ReqGetTreasure()
    {

    }

    public void req(uint _acti_id)
    {
        var msg = new protoTreasureChestLotteryRequest();
        msg.uin = QWData.DataModule<QWData.DataUser>.instance.uin;
        msg.lottery_id = _acti_id;
        this.send(msg, SEVER_TYPE.GAME_SERVER);
    }

}
