/*
 * Tracks another player's lock for display, dropping it when the fish dies, the user leaves or
 * their lock id is cleared. When a fish is created whose id matches that user's pending lock, it
 * raises LockSkillStart and locks onto it.
 */
using UnityEngine;
using ValbeRo;
using QWData;

public class UserLockFishOthers : UserLockFishBase
{
    public UserLockFishOthers()
    {
    }

    protected override void onStart()
    {
        // Set before base start so the first LockFish picks this sprite.
        _lockImageName = "LockEffect_other";

        base.onStart ();

        register (Event_GAME.CreateFishFinish, OnCreateFish);
    }

    protected override void onUpdate()
    {
        base.onUpdate ();

        if (_lockFishObj.IsNullOrDestroyed())
        {
            return;
        }

        if (_lockFishObj.isDead || user.isLeft || user.lockFishId <= 0) {
            UnLockFish ();
            return;
        }

        OnMove ();
    }

    private void OnCreateFish(int id, object param)
    {
        // The event parameter is the new fish's id as a uint.
        uint fishId = (uint)param;

        if (fishId <= 0)
        {
            return;
        }

        if (user.IsNullOrDestroyed())
        {
            return;
        }

        if (!user.isLocking)
        {
            return;
        }

        if (user.isLeft)
        {
            return;
        }

        // A lock id that arrives before its fish exists is resolved here once the fish is created.
        if(user.lockFishId == fishId )
        {
            LockFishData data = new LockFishData();
            data.uin = user.uin;
            EventSystem.sendEvent(Event_GAME.LockSkillStart, data);
            LockFish(fishId);
        }
    }
}
