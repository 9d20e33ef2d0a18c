/*
 * Decides whether the local player may shoot, sends shots, and reports hits. reqShoot first runs
 * canShoot, which checks the gun cooldown, the cap on the player's own live bullets, that the
 * player and gun exist, and the player's own check. It then spends a shot, sends a request with a
 * running bullet index, and fires that index on the seat's gun. reqCatch reports a hit for a
 * bullet order to the locked fish if there is one, or else to every fish within 0.5 of the impact
 * point. The player and cooldown are cached lazily, and clear resets them.
 */
using System;
using System.Collections.Generic;
using ValbeRo;
using DaldaDor;
using QWData;
using UnityEngine;

public class GameShootManager : Singleton<GameShootManager, IGameShootManager>, IGameShootManager
{
    #region 枚举

    public enum RESULT
    {
        Succ = 0,
        ColdTime,//冷却时间未完.
        ExceedMax,//达到最大子弹.
        NotEnoughBalance,//余额不足
        SendFaile,
        Error
    }
    #endregion

    /// <summary>
    /// Together with _haveWarn, forms a latch that is set at 50 own bullets and released only below
    /// 40.
    /// </summary>
    private bool _isExceedMax = false;
    /// <summary>
    /// Starts at 1 after clear; 0 is the failure value from shoot and is rejected by reqCatch.
    /// </summary>
    uint _bullerIndex = 0;
    long _lastShootTime = 0;
    /// <summary>
    /// Set from Gun_Speed * 0.001, so a Gun_Speed of 200 gives 0.2.
    /// </summary>
    float _coldTime = 0;

    IRoomUser _self = null;
    IRoomUser self
    {
        get
        {
            // Cached, so _coldTime is recomputed only after clear drops the cache; a null player
            // is looked up again on every access.
            if (_self != null)
            {
                return _self;
            }
            _self = DataModule<DataGame>.instance.room.getSelf();
            // Without a player or gun, _coldTime keeps its previous value.
            if (_self == null || _self.curGun == null)
            {
                return _self;
            }
            _coldTime = _self.curGun.Gun_Speed * 0.001f;
            return _self;
        }
    }

    bool _haveWarn = false;

    /// <summary>
    /// 上次射击时间
    /// </summary>
    public long lastShootTime { get { return _lastShootTime; } set { _lastShootTime = value; } }

    #region 实现的方法

    public void initGame()
    {
        clear();
    }

    public void clear()
    {
        _lastShootTime = DateTime.Now.Ticks;
        _bullerIndex = 1;
        _self = null;
        _haveWarn = false;
    }


    /// <summary>
    /// 请求射击
    /// </summary>
    public RESULT reqShoot()
    {
        RESULT result = canShoot();
        if (result != RESULT.Succ)
        {
            return result;
        }
        try
        {
            // Any exception from here to showUserScore is logged and reported as Error.
            ISeatInfo info = GameController.instance.userSeatMgr.getSelfSeat();
            Vector3 direct = info.theGun.getDirect();
            UInt32 index = shoot(direct.x, direct.y);
            // 0 means self.shoot gave no power and no request was sent.
            if (index == 0)
            {
                return RESULT.Error;
            }
            info.theGun.shoot(index);
            // Uses the _self cache, which canShoot has just filled.
            info.showUserScore(_self);
        }
        catch (Exception ex)
        {
            Debug.LogError(ex.Message);
            return RESULT.Error;
        }
        return RESULT.Succ;
    }

    /// <summary>
    /// 是否可以射击
    /// </summary>
    RESULT canShoot()
    {
        // Order: cooldown first, then the bullet cap, which may show the warning, then the player
        // checks.
        float time = GlobalTool.timeOut(_lastShootTime);
        if (time < _coldTime)
        {
            return RESULT.ColdTime;
        }
        int count = GameController.getSceneMgr().BulletMgr.getSelfCount();
        if (checkExceedMax(count) == true)
        {
            return RESULT.ExceedMax;
        }
        if (self == null)
        {
            return RESULT.Error;
        }
        if (self.curGun == null)
        {
            return RESULT.Error;
        }

        if (!self.canShoot())
        {
            return RESULT.NotEnoughBalance;
        }
        return RESULT.Succ;
    }

    /// <summary>
    /// 射击
    /// </summary>
    UInt32 shoot(float x, float y)
    {
        if (self == null)
        {
            return 0;
        }
        int power = self.shoot();
        // On failure the bullet index is not advanced.
        if (power <= 0)
        {
            return 0;
        }
        ReqmsgBase.getNewItem<ReqShoot>().req(x, y, _bullerIndex);
        _lastShootTime = DateTime.Now.Ticks;
        // Post-increment: the first shot after clear sends and returns 1, and the next sends 2.
        return _bullerIndex++;
    }

    /// <summary>
    /// 请求子弹命中鱼
    /// </summary>
    public void reqCatch(Vector3 point, uint order)
    {
        if (ValbeRo.ControllerBase<GameController>.instance == null)
        {
            return;
        }
        if (order == 0)
        {
            // Order 0 is never produced by shoot, so it is treated as no bullet.
            return;
        }
        ReqHitFishs reqinfo = new ReqHitFishs();
        IGameFish gfish = null;
        // Reads _self directly, so no locked fish is used if the player was never loaded.
        if (!_self.IsNullOrDestroyed() && _self.lockFishId != 0 && !_self.isLeft)
        {
            gfish = GameController.getSceneMgr().FishMgr.getFish(_self.lockFishId, false);
        }
        // A live locked fish takes the hit alone, and the circle search is skipped.
        if (!gfish.IsNullOrDestroyed() && !gfish.FishObj.IsNullOrDestroyed())
        {
            gfish.FishObj.onHurt();
            reqinfo.addFish(gfish.FishObj);
            reqinfo.sendReq(order);
            return;
        }

        List<GameFish> fishs = new List<GameFish>();
        fishs.Clear();
        GameController.getSceneMgr().FishMgr.getInCircleFish(ref fishs, point, 0.5f);
        int count = fishs.Count;
        if (count < 1)
        {
            // Nothing is sent when no fish lie within the 0.5 radius.
            return;
        }
        int index = 0;
        while (index < count)
        {
            fishs[index].onHurt();
            reqinfo.addFish(fishs[index]);
            index++;
        }

        reqinfo.sendReq(order);
    }
#endregion


    bool checkExceedMax(int count)
    {
        // For example, 50 latches and warns once, 45 stays latched, and 39 releases the latch,
        // hides the notice and re-arms the warning.
        if (count >= 50)
        {
            _isExceedMax = true;
            if (_haveWarn == false)
            {
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
                MessageNotify.instance.showNotify(ValbeRo.LanguageManager.getValue(130217), string.Empty, false, true);
            }
            _haveWarn = true;
        }
        else if (count < 40)
        {
            if (_isExceedMax)
            {
                _isExceedMax = false;
                _haveWarn = false;
                MessageNotify.instance.hide();
            }
        }
        return _isExceedMax;
    }
}
