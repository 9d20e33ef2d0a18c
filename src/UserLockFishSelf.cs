/*
 * Runs the local player's fish-lock skill as a Stop/Idle/Lock state machine. Skill start and end
 * events switch between Stop and Idle. While the skill is on, touch input is listened to, the gun
 * is flagged as locking and the auto-fire toggle is disabled. On end, the earlier auto-fire
 * setting is restored. Each frame in Idle, the highest BaseScore living fullscreen fish is picked.
 * In Lock, the gun aims at the lock marker while the target stays valid; otherwise the state falls
 * back to Idle. Taps raycast under the finger and lock the best fish hit, and every successful
 * lock is sent as a ReqLockFish request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ValbeRo;
using QWData;
using DaldaDor;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ThinksquirrelSoftware;
public class UserLockFishSelf : UserLockFishBase
{
    GameObject _gunEffect;
    IGameFishMgr _gameFishMgr;
    int _lockLayer;
    enum LOCK_STATUS
    {
        Stop = 0,
        Idle = 1,
        Lock = 2,
    }
    LOCK_STATUS _lockStatus;
    private LOCK_STATUS LockStatus
    {
        get
        {
            return _lockStatus;
        }
        set
        {
            _lockStatus = value;
        }
    }

    bool _isAutoFire;
    protected override void onStart()
    {
        _lockImageName = "LockEffect_1";
        _gameFishMgr = GameSceneMgr.instance.FishMgr;
        _lockStatus = LOCK_STATUS.Stop;
        register(Event_GAME.userChgSeatNext, onChgSeat);
        register(Event_GAME.SelfLockSkillStart, onLockStart);
        register(Event_GAME.SelfLockSkillEnd, onLockEnd);
        // Stores a bitmask, not a layer index; for example, layer 9 gives mask 512. It is
        // recomputed on seat change.
        _lockLayer = 1 << LayerMask.NameToLayer(GetLayerName(user.seat));
        base.onStart();
    }
    private void onLockStart(int id, object param)
    {
        register(Event_GAME.UserTouchInput, OnClick);
        DataGame.instance.room.getSelf().isLocking = true;
        // Saves the current auto-fire setting because LockFish forces auto-fire on; onLockEnd
        // restores it.
        _isAutoFire = GameController.instance.inputMgr.autoFire;
        ValbeRo.EventSystem.sendEvent(Event_GAME.autoFireAvailable, false);
        GameController.instance.userSeatMgr.getSelfSeat().theGun.isLockFish = true;
        LockStatus = LOCK_STATUS.Idle;
    }
    private void onLockEnd(int id, object param)
    {
        unRegister(Event_GAME.UserTouchInput, OnClick);
        DataGame.instance.room.getSelf().isLocking = false;
        // The lock is cleared before switching to Stop, and the gun flag is reset before auto-fire
        // becomes available again.
        UnLockFish();
        LockStatus = LOCK_STATUS.Stop;
        GameController.instance.inputMgr.autoFire = _isAutoFire;
        GameController.instance.userSeatMgr.getSelfSeat().theGun.isLockFish = false;
        ValbeRo.EventSystem.sendEvent(Event_GAME.autoFireAvailable, true);
        LockEndEffect();
    }
    void LockEndEffect()
    {
        if (!_gunEffect.IsNullOrDestroyed())
        {
            _gunEffect.SetActive(false);
            PoolManager.instance.recycle(_gunEffect, 0f);
        }
        _gunEffect = null;
    }
    private void onChgSeat(int id, object param)
    {
        _lockLayer = 1 << LayerMask.NameToLayer(GetLayerName(user.seat));
        if (!_lockObj.IsNullOrDestroyed())
            _lockObj.layer = LayerMask.NameToLayer(GetLayerName(user.seat));
        // After a seat change, the user's recorded fish is locked again; LockFish refuses this
        // while in Stop.
        if (!user.IsNullOrDestroyed() && !user.isLeft)
        {
            if(user.lockFishId>0)
                LockFish(user.lockFishId);
        }
    }
    protected override void onUpdate()
    {
        base.onUpdate();

        if (_lockStatus == LOCK_STATUS.Idle)
        {
            AutoLock();
        }
        else if (_lockStatus == LOCK_STATUS.Lock)
        {
            if (CheckFish())
            {
                SetGunDirect();
                OnMove();
            }
            else
            {
                // Clearing lockFishId and returning to Idle makes the next frame's AutoLock search
                // for a new target.
                if (!user.IsNullOrDestroyed ())
                    user.lockFishId = 0;
                LockStatus = LOCK_STATUS.Idle;
            }
        }
    }
    private bool CheckFish()
    {
        if (user.IsNullOrDestroyed())
            return false;
        if (user.lockFishId == 0)
            return false;
        if (_lockFishObj.IsNullOrDestroyed())
            return false;
        else
        {
            if (_lockFishObj.isDead)
                return false;
            // The area test uses the seat's layer mask rather than the locked fish itself.
            if (!_gameFishMgr.FishIsInArea(_lockLayer))
                return false;
        }
        return true;
    }
    protected override void SetGunDirect()
    {
        if(!_lockObj.IsNullOrDestroyed())
            GameController.instance.userSeatMgr.getSelfSeat().theGun.setDirect(_lockObj.transform.position.x, _lockObj.transform.position.y, true);
    }
    /// <summary>
    /// Refused in Stop. Otherwise the base result decides, and the request is sent on every
    /// success. Aiming and forcing auto-fire happen only on the Idle-to-Lock transition, so
    /// retargeting while already in Lock only sends the request.
    /// </summary>
    public override bool LockFish(uint fishId)
    {
        if (LockStatus == LOCK_STATUS.Stop)
            return false;
        var r = base.LockFish(fishId);
        if (r)
        {
            ValbeRo.ReqmsgBase.getNewItem<ReqLockFish>().Req(fishId);
            if (LockStatus == LOCK_STATUS.Idle)
            {
                SetGunDirect();
                GameController.instance.inputMgr.autoFire = true;
                LockStatus = LOCK_STATUS.Lock;
            }
        }
        return r;
    }
    protected override void ClearLock()
    {
        base.ClearLock();
    }

 
    private void AutoLock()
    {
        uint lockFishId = 0;
        if (LockStatus != LOCK_STATUS.Stop)
        {
            // When no living fish is on screen, the id passed on is 0.
            lockFishId = GetAutoLockFish();
            LockFish(lockFishId);
        }
    }

    private uint GetAutoLockFish()
    {
        List<GameFish> infulscreen = new List<GameFish>();
        GameSceneMgr.instance.FishMgr.getInFullscreenFish(ref infulscreen);
        return GetHeightScoreFish(infulscreen);
    }

    private void OnClick(int id, object param)
    {
        if (LockStatus == LOCK_STATUS.Stop)
            return;

        // param must be a boxed Vector3 screen position, or the cast throws.
        Vector3 pos = (Vector3)param;

        Camera camera = GlobalTool.GetCamera("BgCamera");

        if (camera == null)
            return;

        Vector2 worldPoint = camera.ScreenToWorldPoint(pos);
        // A zero-direction 2D raycast returns every collider overlapping that point, so stacked
        // fish are all gathered.
        RaycastHit2D[] hits = Physics2D.RaycastAll(worldPoint, Vector2.zero);

        int i = 0;
        List<GameFish> fishList = new List<GameFish>();
        if (0 < hits.Length)
        {
            RaycastHit2D hit;
            for (; i < hits.Length; ++i)
            {
                hit = hits[i];
                if (hit.collider == null)
                {
                    continue;
                }
                // Both Fish and Property colliders resolve to their parent GameFish.
                if (hit.collider.gameObject.tag.Equals("Fish"))
                {
                    fishList.Add(hit.collider.gameObject.GetComponentInParent<GameFish>());
                    continue;
                }
                else if (hit.collider.gameObject.tag.Equals("Property"))
                {
                    fishList.Add(hit.collider.gameObject.GetComponentInParent<GameFish>());
                    continue;
                }
            }
        }
        if (fishList.Count > 0)
            LockFish(GetHeightScoreFish(fishList));
    }

    /// <summary>
    /// Returns the living fish with the highest BaseScore, keeping the first one on ties. For
    /// example, scores 20, 50, 50 select the second fish. An empty list or one with only dead fish
    /// returns 0.
    /// </summary>
    private uint GetHeightScoreFish(List<GameFish> fishList)
    {
        GameFish f = null;
        for (int i = 0; i < fishList.Count; i++)
        {
            var fish = fishList[i];
            if (fish.isDead)
                continue;
            // f starts null, so the first living fish is always taken.
            if (f.IsNullOrDestroyed() || f.isDead)
            {
                f = fish;
            }
            else
            {
                if (f.data.config.BaseScore < fish.data.config.BaseScore)
                    f = fish;
            }
        }
        if (f.IsNullOrDestroyed() || f.isDead)
            return 0;
        return f.id;
    }
}
