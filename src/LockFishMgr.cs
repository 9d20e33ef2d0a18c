/*
 * Keeps one lock-fish component per user, keyed by uin in _userLock, and forwards lock-skill start
 * and end broadcasts to it. Start scans the four seats, then join and leave events add or remove
 * other users; the local user gets UserLockFishSelf, others UserLockFishOthers, each on a child
 * object named UserLock_{uin}.
 */
using System;
using System.Collections.Generic;
using ValbeRo;
using QWData;
using UnityEngine;


/// <summary>
/// Lock-skill payload; start events with 0 in either field are dropped.
/// </summary>
public class LockFishData
{
    public uint uin;
    public uint fishInsId;
}

public class LockFishMgr : QWMonoBehaviour {

	/// <summary>
	/// Holds at most one component per uin; RemoveUser also destroys its GameObject.
	/// </summary>
	Dictionary<uint, UserLockFishBase> _userLock = new Dictionary<uint, UserLockFishBase>();
    protected override void onAwake()
    {
        base.onAwake();
    }

    protected override void onStart()
    {
        // The seat scan runs before the join and leave handlers are registered, so users already
        // seated come only from it.
        InitUserList();

        //注册用户进出房间
        register(Event_GAME.userJoin, onJoin);
        register(Event_GAME.userLeave, onLeave);

        //注册技能时间
        register(Event_GAME.LockSkillStart, UpdateLockStartFromService);
        register(Event_GAME.LockSkillEnd, UpdateLockEndFromService);

        base.onStart();
    }

    /// <summary>
    /// 网络包广播开始技能
    /// </summary>
    /// <param name="id"></param>
    /// <param name="param"></param>
    private void UpdateLockStartFromService(int id, object param)
    {
        if (param == null)
        {
            return;
        }

        // The payload must be a LockFishData; any other type fails the cast.
        LockFishData _data = (LockFishData)param;

        if (_data.uin == 0)
        {
            return;
        }

        if (_data.fishInsId == 0)
        {
            return;
        }

        UserLockFishBase _base = GetUserLock(_data.uin);
        if (SystemObjectEx.IsNullOrDestroyed(_base))
        {
            return;
        }
        _base.LockFish(_data.fishInsId);
    }
    /// <summary>
    /// 网络包广播结束技能
    /// </summary>
    /// <param name="id"></param>
    /// <param name="param"></param>
    private void UpdateLockEndFromService(int id, object param)
    {
        LockFishData _data = (LockFishData)param;

        UserLockFishBase _base = GetUserLock(_data.uin);

        if (SystemObjectEx.IsNullOrDestroyed(_base))
        {
            return;
        }
        _base.UnLockFish();
    }
    /// <summary>
    /// 当进入房间时，创建封印
    /// </summary>
    private void InitUserList()
    {
        // Only occupied seats, by IsNullOrDestroyed, get an entry; this is the only path that
        // makes the local user's entry, since onJoin skips it.
        IRoomUser _user;

        _user = DataGame.instance.room.getUserBySeat(UserSeat.leftTop);
        if (!SystemObjectEx.IsNullOrDestroyed(_user))
        {
            CreateUser(_user.uin);
        }

        _user = DataGame.instance.room.getUserBySeat(UserSeat.leftBottom);
        if (!SystemObjectEx.IsNullOrDestroyed(_user))
        {
            CreateUser(_user.uin);
        }

        _user = DataGame.instance.room.getUserBySeat(UserSeat.rightBottom);
        if (!SystemObjectEx.IsNullOrDestroyed(_user))
        {
            CreateUser(_user.uin);
        }

        _user = DataGame.instance.room.getUserBySeat(UserSeat.rightTop);
        if (!SystemObjectEx.IsNullOrDestroyed(_user))
        {
            CreateUser(_user.uin);
        }
    }

    /// <summary>
    /// 创建用户锁鱼
    /// </summary>
    /// <param name="uin"></param>
    private void CreateUser(uint uin)
    {
        UserLockFishBase _base;
        if (uin == 0)
        {
            return;
        }

        // A repeated uin first tears down the old entry, so no user ends up with two lock objects.
        if (_userLock.ContainsKey(uin))
        {
            RemoveUser(uin);
        }

        GameObject _go = UITools.addChild(_transform,string.Format("UserLock_{0}",uin));

        // Matching the local uin picks the self component.
        if (uin == DataUser.instance.uin)
        {
            _base = _go.AddComponent<UserLockFishSelf>();
        }
        else
        {
            _base = _go.AddComponent<UserLockFishOthers>();
        }

        _base.uin = uin;

        _userLock[uin] = _base;

    }

    private void RemoveUser(uint uin)
    {
        UserLockFishBase _base = GetUserLock(uin);

        // The key is dropped even when the component is already destroyed.
        _userLock.Remove(uin);

        if (!SystemObjectEx.IsNullOrDestroyed(_base))
        {
            Destroy(_base.gameObject);
        }
    }

    /// <summary>
    /// Returns null for an unknown uin.
    /// </summary>
    private UserLockFishBase GetUserLock(uint uin)
    {
        if (_userLock.ContainsKey(uin))
        {
            return _userLock[uin];
        }
        return null;
    }

    private void onJoin(int id, object param)
    {
        // A null payload leaves uin at 0 and is ignored.
        uint _uin=0;
        if (param != null)
        {
            _uin = Convert.ToUInt32(param);
        }
        if (_uin == 0)
        {
            return;
        }
        if (_uin == QWData.DataModule<DataUser>.instance.uin)
        {
            return;
        }
        CreateUser(_uin);
    }

    private void onLeave(int id, object param)
    {
        // Convert.ToUInt32 turns a null payload into 0, which the next check drops; the local
        // user's entry is never removed here.
        uint _uin = Convert.ToUInt32(param);

        if (_uin == 0)
        {
            return;
        }
        if (_uin == QWData.DataModule<DataUser>.instance.uin)
        {
            return;
        }
        RemoveUser(_uin);
    }

}
