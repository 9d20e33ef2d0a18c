/*
 * Shows a lock-on marker for one seated user and mirrors the locked fish's 2D colliders. LockFish
 * takes a pooled effect object once and keeps it, then builds a fresh "LockRoot" child holding
 * copies of the fish's box and circle colliders on the seat's lock layer. OnMove keeps the marker
 * on the fish's lock point and the root on the fish's position. ClearLock hides the marker and
 * destroys the root, and OnDestroy returns the marker to the pool.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;


public class UserLockFishBase : QWMonoBehaviour
{
    /// <summary>
    /// Indexed by the numeric seat value; index 0 is never returned by GetLayerName.
    /// </summary>
    public static string[] s_LayerList = new string[] { "Unknow", "Lock1", "Lock2", "Lock3", "Lock4"};
    static private string s_lockEffectObj = "GameScene/LockEffect/LockEffect";


    [System.NonSerialized]
    public uint uin;
    /// <summary>
    /// Cached reference; read it through the user property so it is refetched when stale.
    /// </summary>
    protected IRoomUser _user;
    protected GameObject _lockObj;
    private SpriteRenderer _render;

    protected IGameFish _lockFishObj;
    protected Transform _LockMain;

    /// <summary>
    /// Must be set before the first successful LockFish, because the sprite is only assigned when
    /// the effect object is first fetched.
    /// </summary>
    protected string _lockImageName;

    protected IRoomUser user
    {
        get
        {
            // Re-resolves the user from the room by uin whenever the cached one is null or
            // destroyed.
            if (_user.IsNullOrDestroyed())
            {
                _user = DataModule<DataGame>.instance.room.getUserByUin(uin);
            }
            return _user;
        }
    }

    protected override void onAwake()
	{
        base.onAwake();	
	}

	protected override void onStart()
	{
		base.onStart ();
	}

    public virtual bool LockFish(uint fishId)
    {
        // Drops any previous target first, but leaves user.lockFishId untouched.
        ClearLock();

        try
        {
            // The effect object is fetched and set up once and then reused; ClearLock only
            // deactivates it.
            if (_lockObj.IsNullOrDestroyed())
            {
                _lockObj = ValbeRo.MonoManagerBase<PoolManager, IPoolManager>.instance.getGameObject(s_lockEffectObj, 20u);

                if (!_lockObj.IsNullOrDestroyed())
                {
                    _render = _lockObj.transform.GetComponent<SpriteRenderer>();

                    ImageEx.setPic(_render, "Atlas/GameScene/Gun", _lockImageName);

                    _lockObj.transform.SetParent(this.transform);
                    _lockObj.transform.localScale = Vector3.one;

                    // The marker and every copied collider share this seat-specific layer.
                    _lockObj.layer = LayerMask.NameToLayer(GetLayerName(user.seat));

                    _lockObj.SetActive(false);
                }
            }

            IGameFish fish = GameSceneMgr.instance.FishMgr.getFish(fishId, false);

            bool ret = false;

            if (!fish.IsNullOrDestroyed() && !fish.isDead)
            {
                // A new root is created for each lock and destroyed by ClearLock, so collider
                // copies never pile up across locks.
                _LockMain = UITools.addChild(_transform, "LockRoot").transform;
                _LockMain.gameObject.layer = _lockObj.layer;

                _lockFishObj = fish;

                // Set only once a live fish is found; a dead or missing fish leaves the user's id
                // as it was and returns false.
                user.lockFishId = fishId;

                _lockObj.transform.position = fish.lockPoint;
                _LockMain.transform.position = fish.position;

                CopyFishCollider2D();
                _lockObj.SetActive(true);

                ret = true;
            }
            return ret;
        }
        catch (Exception e)
        {
            Debug.LogError(string.Format("UserLockFishBase LockFish Exception = {0}", e.Message));
            // Any failure part way through removes the partial root and hides the marker.
            ClearLock();
        }
        return false;
    }

    private void CopyFishCollider2D()
    {
        if (_lockFishObj.IsNullOrDestroyed())
        {
            return;
        }
        if (_lockObj.IsNullOrDestroyed())
        {
            return;
        }
        Collider2D collider = null;
        int fishCount = _lockFishObj.Colliders.Length;
        for (int i=0;i< fishCount; i++)
        {
            collider = _lockFishObj.Colliders[i];
            // Each copy is named after the fish object and tagged "Lock", placed at the original
            // collider's world position and rotation under the root.
            GameObject newCollider = new GameObject(_lockFishObj.FishObj.name);
            newCollider.transform.SetParent(_LockMain);
            newCollider.transform.localScale = _lockFishObj.FishObj.transform.localScale;
            newCollider.transform.position = collider.transform.position;
            newCollider.transform.rotation = collider.transform.rotation;
            newCollider.layer = _lockObj.layer;
            newCollider.tag = "Lock";
            CopyCollider2D(collider, newCollider);
        }
    }

    /// <summary>
    /// Only box and circle colliders get their shape copied; for any other collider type the
    /// destination gets no collider.
    /// </summary>
    private void CopyCollider2D(Collider2D obj,GameObject dest)
    {
        if (obj is BoxCollider2D)
        {
            BoxCollider2D oldBox = obj as BoxCollider2D;
            BoxCollider2D newBoxCollider = dest.AddComponent<BoxCollider2D>();
            if (!oldBox.IsNullOrDestroyed())
            {
                newBoxCollider.offset = oldBox.offset;
                newBoxCollider.size = oldBox.size;
            }
        }else if (obj is CircleCollider2D)
        {
            CircleCollider2D oldCircle = obj as CircleCollider2D;
            CircleCollider2D newCircleCollider = dest.AddComponent<CircleCollider2D>();
            if (!oldCircle.IsNullOrDestroyed())
            {
                newCircleCollider.offset = oldCircle.offset;
                newCircleCollider.radius = oldCircle.radius;
            }
        }
    }

    protected void OnMove()
    {
        if (_lockFishObj.IsNullOrDestroyed())
        {
            return;
        }

        // The marker follows the fish's lock point, while the root, and with it the collider
        // copies, follows the fish's position.
        if (!_lockObj.IsNullOrDestroyed())
        {
            _lockObj.transform.position = _lockFishObj.lockPoint;
        }

        if (_LockMain.IsNullOrDestroyed())
        {
            return;
        }

        _LockMain.transform.position = _lockFishObj.position;
    }

    protected string GetLayerName(UserSeat seat)
    {
        int layerIndex = (int)seat;
        // Seat values 1 to 4 map to "Lock1" to "Lock4", for example seat 2 gives "Lock2"; anything
        // else gives an empty name.
        if(layerIndex > 0 && layerIndex < 5)
        {
            return s_LayerList[layerIndex];
        }
        return string.Empty;
    }
        
    protected override void onUpdate()
    {
        base.onUpdate();
    }

    protected bool isLock()
    {
        // All four conditions must hold; a cleared lockFishId alone ends the lock even if the fish
        // lives.
        if (!_lockFishObj.IsNullOrDestroyed() && !_lockFishObj.isDead && !user.isLeft && user.lockFishId > 0)
        {
            return true;
        }
        return false;
    }

    protected virtual void SetGunDirect()
    {
    }

    public void UnLockFish()
    {
        // Clearing the id here is what separates a user unlock from the internal ClearLock calls.
        user.lockFishId = 0;
        ClearLock();
    }

    protected virtual void ClearLock()
    {
        
        if (!_lockObj.IsNullOrDestroyed())
        {
            _lockObj.SetActive(false);
        }

        if (!_LockMain.IsNullOrDestroyed())
        {
            GameObject.Destroy(_LockMain.gameObject);
            _LockMain = null;
        }

        _lockFishObj = null;
    }

    protected override void OnDestroy ()
	{
		base.OnDestroy ();
		if (!_lockObj.IsNullOrDestroyed ()) {
            // Recycles only while the pool manager instance exists, otherwise just drops the
            // reference.
            if (MonoManagerBase<PoolManager, IPoolManager>.isCreatedInstance())
            {
                MonoManagerBase<PoolManager, IPoolManager>.instance.recycle(_lockObj, 0f);
            }
            _lockObj = null;
		}
	}

    public void SetLockImgName(string imgName)
    {
        _lockImageName = imgName;
    }
}
