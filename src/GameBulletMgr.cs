/*
 * Keeps live bullets under one child container per seat, built on awake, so counting and bulk
 * removal work by seat. createBullet takes a pooled object by resource path, makes sure it has a
 * Bullet, applies this object's sort depth, and parents it under the seat's container. getCount
 * and getSelfCount read that container's child count. When a userLeave event arrives, onLeave
 * releases every active bullet under the leaving user's container.
 */
using System.Collections.Generic;
using ValbeRo;
using UnityEngine;

public class GameBulletMgr : QWMonoBehaviour, IGameBulletMgr
{
    Dictionary<UserSeat, Transform> _userTransList = new Dictionary<UserSeat, Transform>();
    QWData.IRoomUser _selfInfo;
    UIDepth _depth;
    protected override void onAwake()
    {
        base.onAwake();
        _depth = this.gameObject.GetComponent<UIDepth>();
        _userTransList[UserSeat.leftTop] = UITools.addChild(_transform, "leftTop").transform;
        _userTransList[UserSeat.leftBottom] = UITools.addChild(_transform, "leftBottom").transform;
        _userTransList[UserSeat.rightTop] = UITools.addChild(_transform, "rightTop").transform;
        _userTransList[UserSeat.rightBottom] = UITools.addChild(_transform, "rightBottom").transform;
        // onLeave receives the leaving user's uin as the event parameter.
        register(Event_GAME.userLeave, onLeave);
    }

    protected override void onStart()
    {
        base.onStart();
        // The local user is read on start, so getSelfCount returns 0 before onStart runs.
        _selfInfo = QWData.DataModule<QWData.DataGame>.instance.room.getSelf();
    }

    void onLeave(int id, object param)
    {
        uint uin = System.Convert.ToUInt32(param);
        QWData.IRoomUser user = QWData.DataModule<QWData.DataGame>.instance.room.getUserByUin(uin);
        // If the user can no longer be found, their bullets are left in place.
        if (SystemObjectEx.IsNullOrDestroyed(user))
        {
            return;
        }
        if (!_userTransList.ContainsKey(user.seat))
        {
            return;
        }
        // Without includeInactive, only active bullets are collected and released.
        Bullet[] bulletList = _userTransList[user.seat].GetComponentsInChildren<Bullet>();
        int l = bulletList.Length;
        for (int i = 0; i < l; i++)
        {
            bulletList[i].Release();
        }
    }

    /// <summary>
    /// 获得数据
    /// </summary>
    /// <param name="seat"></param>
    public int getCount(UserSeat seat)
    {
        if (!_userTransList.ContainsKey(seat))
        {
            return 0;
        }
        // Counts every direct child of the seat container.
        return _userTransList[seat].childCount;
    }
    /// <summary>
    /// 新增子弹
    /// </summary>
    /// <param name="seat"></param>
    /// <param name="bullerRes"></param>
    /// <returns></returns>
    public Bullet createBullet(UserSeat seat, string bullerRes)
    {
        if (!_userTransList.ContainsKey(seat))
        {
            return null;
        }
        string path;
        if (string.IsNullOrEmpty(bullerRes))
        {
            return null;
        }
        // e.g. "b1" becomes "GameScene/Bullet/b1".
        path = string.Format("GameScene/Bullet/{0}", bullerRes);
        GameObject obj;
        Bullet bullet;
        // Returns null when the seat has no container, the resource name is empty, or the pool
        // gives nothing.
        if ((obj = MonoManagerBase<PoolManager, IPoolManager>.instance.getGameObject(path, 20)) == null)
        {
            return null;
        }
        if ((bullet = obj.GetComponent<Bullet>()) == null)
        {
            bullet = obj.AddComponent<Bullet>();
        }
        if (this._depth != null)
        {
            UITools.setDepth(obj, this._depth.sortLayerNameKey, this._depth.order);
        }
        bullet.transform.SetParent(this._userTransList[seat]);
        // SetParent keeps the world scale by adjusting the local scale, so it is reset to match
        // the container.
        bullet.transform.localScale = Vector3.one;
        return bullet;
    }
    /// <summary>
    /// 获得自身子弹数量
    /// </summary>
    /// <returns></returns>
    public int getSelfCount()
    {
        if (_selfInfo == null)
        {
            return 0;
        }
        return this.getCount(_selfInfo.seat);
    }
    /// <summary>
    /// 獲得用戶當前座椅對象引用
    /// </summary>
    public UnityEngine.Transform GetUserSeat(UserSeat seat)
    {
        if (!_userTransList.ContainsKey(seat))
            return null;
        return _userTransList[seat];
    }
}
