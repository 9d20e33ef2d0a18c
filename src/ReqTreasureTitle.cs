/*
 * Asks the game server for the chest title list for the current user's uin; the title reply
 * handler then fills DataTreasureSeas with toggle entries.
 */
using DG.Tweening;
using FishStructs;
using ValbeRo;
using UnityEngine;

public class ReqTreasureTitle : ReqmsgBase
{
    public ReqTreasureTitle()
    {

    }

    public void req()
    {
        var msg = new protoQueryTreasureChestTitleRequest();
        msg.uin = QWData.DataModule<QWData.DataUser>.instance.uin;
        this.send(msg, SEVER_TYPE.GAME_SERVER);
    }
}
