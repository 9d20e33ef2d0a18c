/*
 * Plays the torpedo bomb effect when a use-props response arrives, then marks the hit fish dead
 * and shows coin and score rewards for the user's seat. onAwake reads the torpedo switch once and
 * registers the handler. onGoldBarbetteUsed looks up the prop, and playEffect runs the bomb with a
 * callback that calls PlayDeadFish and then PlayGetCoin.
 */
using System;
using QWData;
using LanvoVex;
using ValbeRo;
using UnityEngine;

public class TorpedoBombEfftMgr : BaseEffectMgr, ITorpedoBombEfftMgr, IBaseEffectMgr
{
    private bool _bTorpedoEnable;

    protected override void onAwake()
    {
        base.onAwake();
        this._resPath = "GameScene/Torpedo/";
        // Read only once here, so a switch change after awake does not affect this manager.
        this._bTorpedoEnable = QWData.DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.TORPEDO);
        register(Event_UI.recvOtherUsePropsResponse, this.onGoldBarbetteUsed);
    }

    public void playEffect(string iconSpriteName, uint uin, uint price,  Action action)
    {
        var effect = this.getEffect<TorpedoBombEfft>("TorpedoBomb");
        if (effect == null)
            return;
        effect.SetTorpedoIcon(iconSpriteName);
        effect.play(uin, price, action);
    }

    private void onGoldBarbetteUsed(int id, object param)
    {
        if (!_bTorpedoEnable)
            return;
        DaldaDor.UserUseItem useItem = (DaldaDor.UserUseItem)param;
        if (useItem == null)
            return;
        QWData.PropsInfo torpedo = QWData.DataModule<QWData.DataProps>.instance.GetPropsInfoByItemTypeID((int)useItem.ItemType);
        if (torpedo == null) 
            return;
        // Fish deaths and rewards are deferred into the action handed to TorpedoBombEfft.play, so
        // they happen whenever that effect invokes it.
        playEffect(torpedo.propsIcon, useItem.uin, torpedo.sellPropsPrice, () =>
        {
            PlayDeadFish(useItem, (int) useItem.gunId);
            PlayGetCoin(useItem,torpedo);
        });

        
    }

    private void PlayDeadFish(DaldaDor.UserUseItem useItem, int gunId)
    {
        // Falls back to level 1 when no gun config matches gunId.
        int gunLevel = 1;
        LanvoVex.tDictGun fire = ValbeRo.ManagerBase<LanvoVex.DictManager, LanvoVex.IDictManager>.instance.getConfigById<LanvoVex.tDictGun>(LanvoVex.tDictGun.ItemDefine.Gun_ID, (uint) gunId);
        if (fire != null)
            gunLevel = fire.Gun_level;
        QWData.ISceneInfo scene = QWData.DataModule<QWData.DataGame>.instance.scene;
        int count = useItem.fishs.Count;
        for (int i = 0; i < count; i++)
        {
            DaldaDor.HitFishScore fishScore = useItem.fishs[i];
            // Each fish id is recorded as dead in the scene data, even when its on-screen fish is
            // not found below.
            if (scene != null)
                scene.addDeadFish(fishScore.fishId);
            if (ValbeRo.ControllerBase<GameController>.instance == null || GameController.getSceneMgr() == null)
                continue;
            if (GameController.getSceneMgr().FishMgr == null)
                continue;
            IGameFish fish = GameController.getSceneMgr().FishMgr.getFish(fishScore.fishId);
            if (fish == null)
                continue;
            fish.onCatchByTorpedo(useItem.uin, fishScore.score, gunLevel);
        }
    }

    private void PlayGetCoin(DaldaDor.UserUseItem useItem, QWData.PropsInfo torpedo)
    {
        ISeatInfo seatInfo = GameController.getUserSeat(useItem.uin);
        if (seatInfo == null)
            return;
        Vector3 pos = new Vector3(0f,0f,0f);
        // Top seats get a score position 1.5 units up; other seats keep the origin.
        if (seatInfo.seat == UserSeat.leftTop || seatInfo.seat == UserSeat.rightTop)
        {
            pos = new Vector3(0, 1.5f, 0);
        }
        // Coin count is 0.5% of the sell price, truncated: price 2000 gives 10 coins, price 150
        // gives 0.
        GameController.getSceneMgr().CoinEffectMgr.playEffect(Vector3.zero, seatInfo.coinPoint, (int) (torpedo.sellPropsPrice*0.005), 1, "GoldCoin5");
        if (torpedo.sellPropsPrice <= 0)
            return;
        ((IBaseEffectMgr)GameController.getSceneMgr().ScoreEffectMgr).playEffect(pos, (uint) useItem.uin, (int) torpedo.sellPropsPrice, "FishScore");
    }
}
