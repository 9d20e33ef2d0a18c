/*
 * Drives the gun at one seat. loadGun binds a room user, picks a default aim from the seat and
 * copies the gun config's resource paths. It then clones the gun prefab under this transform and
 * wires its click button only for the local player. setDirect turns a world point or vector into a
 * z-rotation of the parent gun root, and shoot takes a bullet from the scene's bullet manager,
 * aligns it with that rotation and fires it along the stored direction. Subclasses supply the
 * prefab path and name through loadGunResPath and loadGunResName; the base returns empty strings,
 * so no gun loads without an override.
 */
using System;
using UnityEngine;
using ValbeRo;
using LanvoVex;
using QWData;

public class SeatGunBase : QWMonoBehaviour
{
    [HideInInspector]
    public bool isSelf { get; set; }
    public GameObject gun { get { return _curGun; } }
    public float duration { get; set; }
    public QWData.IRoomUser curUser { get { return _curUser; } }

    /// <summary>
    /// The gun root is this object's parent, not a child, and ShootPoint is looked up under it;
    /// both are cached before the subclass hook onAwake runs.
    /// </summary>
    private void Awake()
    {
        _gunRootTrans = _transform.parent;
        _shootTrarns = _gunRootTrans.Find("ShootPoint");
        onAwake();
    }
    
    protected override void onAwake()
    {
    }

    private void Start()
    {
        _BulletMgr = GameController.getSceneMgr().BulletMgr;
    }

    /// <summary>
    /// Draws the gun root in red and the shoot point in green. If Awake has not filled the cached
    /// transforms, it falls back to child lookups so the gizmos still draw.
    /// </summary>
    private void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        if (null == _gunRootTrans)
        {
            _gunRootTrans = transform.FindChild("GunRoot");
        }

        Gizmos.DrawSphere(_gunRootTrans.position, 0.1f);

        Gizmos.color = Color.green;
        if (null == _shootTrarns)
        {
            _shootTrarns = _gunRootTrans.FindChild("ShootPoint");
        }
        Gizmos.DrawSphere(_shootTrarns.position, 0.1f);
    }

    /// <summary>
    /// Ignored until a user is loaded. Example: direction (1,1,0) gives a rotation of -45 degrees
    /// about z, read back as euler z 315, so a bottom seat gets local z 315 and a top seat gets
    /// 135.
    /// </summary>
    public void setDirect(Vector3 direction)
    {
        if (_curUser == null)
            return;
        _direction = direction;
        _direction.Normalize();

        Quaternion q = Quaternion.FromToRotation(Vector3.up, _direction);
        Vector3 euler = q.eulerAngles;
        if (_curUser.seat == UserSeat.leftBottom || _curUser.seat == UserSeat.rightBottom)
        {
            _gunRootTrans.localEulerAngles = new Vector3(0, 0, euler.z);
        }
        else
        {
            _gunRootTrans.localEulerAngles = new Vector3(0, 0, euler.z - 180);
        }
    }

    public void setDirect(Vector2 worldPos)
    {
        setDirect(worldPos.x,worldPos.y);
    }

    /// <summary>
    /// The gun root's position is flattened onto z = 0 so the aim vector stays in the xy plane.
    /// </summary>
    public void setDirect(float x, float y)
    {
        if (_curUser == null)
            return;
        Vector3 worldPoint = new Vector3(x,y,0);
        setDirect(worldPoint - new Vector3(_gunRootTrans.position.x, _gunRootTrans.position.y, 0));
    }

    public Vector3 getDirect()
    {
        return _direction;
    }

    /// <summary>
    /// Needs a bullet manager from Start, a user and config from loadGun, and a gun animator from
    /// getGunObj; a missing one makes the call do nothing.
    /// </summary>
    public void shoot(uint order = 0)
    {
        if (_BulletMgr == null || _curUser == null || _curGunConfig == null)
            return;
        if (_curGunAnimator == null)
            return;

        Bullet bullet = getBulletObj();
        if (bullet == null)
            return;
        bullet.clear();
        bullet.isSelf = isSelf;
        // Top seats take 180 off the world z angle, matching the flip that setDirect applies to
        // the gun root.
        if (_curUser.seat == UserSeat.leftBottom || _curUser.seat == UserSeat.rightBottom)
        {
            bullet.transform.eulerAngles = _gunRootTrans.eulerAngles;
        }
        else
        {
            bullet.transform.eulerAngles = new Vector3(
               _gunRootTrans.eulerAngles.x,
                _gunRootTrans.eulerAngles.y,
                _gunRootTrans.eulerAngles.z - 180);
        }
        bullet.setPostion(_shootTrarns.position);
        bullet.gameObject.SetActive(true);
        bullet.order = order;
        bullet.gameObject.layer = LayerMask.NameToLayer("Bullets");
        bullet.uin = _curUser.uin;

        // The net resource comes from the user's gun skin only on a normal gun with a nonzero skin
        // type, the same rule getBulletObj uses for the bullet resource.
        if (!isNormalGun || curUser.gunSkinType == 0)
        {
            bullet.shoot(this._direction, netRes, 10);
        }
        else
        {
            bullet.shoot(this._direction, curUser.gunSKin.curGun.Net_Res, 10);
        }

        _curGunAnimator.SetTrigger("fire");
    }

    protected virtual Bullet getBulletObj()
    {
        if (isNormalGun && curUser.gunSkinType != 0)
        {
            return _BulletMgr.createBullet(_curUser.seat, curUser.gunSKin.curGun.Bullet_Res);
        }
        else
        {
            return _BulletMgr.createBullet(_curUser.seat, bulletRes); 
        }
    }

    /// <summary>
    /// The user is stored before the null check, so passing null also unbinds the current user. A
    /// null gun config stops the load before the object is activated.
    /// </summary>
    public void loadGun(QWData.IRoomUser user)
    {
        _curUser = user;
        if (_curUser == null)
            return;

        // The aim is kept across reloads; only clear resets it, so the next load picks the seat
        // default.
        if (_direction == Vector3.zero)
        {
            _direction = getDefaultDirection(_curUser.seat);
        }

        setCurGunConfig(user.curGun);
        if (_curGunConfig == null)
            return;

        ISeatInfo info = GameController.getUserSeat(user.seat);
        info.gunPoint = _transform.position;
        base.gameObject.SetActive(true);

        if ( getGunObj(gunRes))
        {
            onInit();
            InitGunClick();
        }
    }

    /// <summary>
    /// Returns false when the gun prefab has no button. Remote seats have their button destroyed so
    /// only the local player can open the gun changer.
    /// </summary>
    protected bool InitGunClick()
    {
        _gunButton = _curGun.GetComponentInChildren<QWButton>();
        if (SystemObjectEx.IsNullOrDestroyed(_gunButton))
            return false;
        if (isSelf)
        {
            _gunButton.SetEnable(true);
            _gunButton.onClickFunc = OnGunClick;
        }
        else
        {
            UnityEngine.Object.Destroy(_gunButton);
            _gunButton = null;
        }
       
        return true;
    }

    /// <summary>
    /// Flips the user's showGunButton flag first, then asks the seat to show the changer.
    /// </summary>
    protected virtual void OnGunClick()
    {
        ISeatInfo userSeat = GameController.getUserSeat(_curUser.seat);
        if (userSeat != null)
        {
            curUser.showGunButton = !curUser.showGunButton;
            userSeat.ShowChangeGun();
        }

    }

    protected virtual void onInit()
    {
    }

    public virtual void onExit()
    {
        ReleaseGun();
        _gameObject.SetActive(false);
    }

    /// <summary>
    /// Uses DestroyImmediate and clears the animator and Gun references so that shoot stops firing
    /// until a new gun is loaded.
    /// </summary>
    private void ReleaseGun()
    {
        if (!SystemObjectEx.IsNullOrDestroyed(_curGun))
        {
            UnityEngine.Object.DestroyImmediate(_curGun);

            _curGun = null;
            _theGunObj = null;
            _curGunAnimator = null;
        }
    }

    /// <summary>
    /// An existing gun whose name equals the resource name is kept, and the method returns true
    /// without re-parenting it or calling SetUser again. Otherwise the gun is replaced, reset to
    /// this transform's position with unit scale and no local rotation, and given a Gun component
    /// bound to the current user.
    /// </summary>
    protected bool getGunObj(string gunResPath)
    {
        string gunResName = loadGunResName(gunResPath);
        if (SystemObjectEx.IsNullOrDestroyed(_curGun))
        {
            ReleaseGun();
            string gunObjName = loadGunResPath(gunResPath);
            _curGun = loadGun(gunObjName);
        }
        else
        {
            if (!_curGun.name.Equals(gunResName))
            {
                ReleaseGun();
                string path = loadGunResPath(gunResPath);
                _curGun = loadGun(path);
            }
            else
            {
                return true;
            }
        }

        if (SystemObjectEx.IsNullOrDestroyed(_curGun))
        {
            return false;
        }
        _curGun.SetActive(true);

        _curGun.transform.SetParent(_transform);
        _curGun.transform.position = _transform.position;
        _curGun.transform.localScale = Vector3.one;
        _curGun.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);

        _curGunAnimator = _curGun.GetComponent<Animator>();

        _theGunObj = _curGun.GetComponent<Gun>();
        if (null == _theGunObj)
        {
            _theGunObj = _curGun.AddComponent<Gun>();
        }
        _theGunObj.SetUser(_curUser);

        return true;
    }

    protected virtual string loadGunResPath(string gunResPath)
    {
        return string.Empty;
    }

    protected virtual string loadGunResName(string gunResPath)
    {
        return string.Empty;
    }

    /// <summary>
    /// Returns null for an empty path. Before cloning, it queues every child of this transform for
    /// destruction, not just the previous gun.
    /// </summary>
    protected GameObject loadGun(string gunResPath)
    {
        if (string.IsNullOrEmpty(gunResPath))
            return null;
        
        foreach (Transform obj in this.transform)
        {
            UnityEngine.Object.Destroy(obj.gameObject);
        }
        return ResourceManager.instance.getResourceClone(gunResPath);
    }

    /// <summary>
    /// A null config is stored, but the old gun, bullet and net paths are kept.
    /// </summary>
    protected virtual void setCurGunConfig(LanvoVex.tDictGun gunConfig)
    {
        _curGunConfig = gunConfig;
        if (gunConfig != null)
        {
            gunRes = gunConfig.Gun_Res;
            bulletRes = gunConfig.Bullet_Res;
            netRes = gunConfig.Net_Res;
        }
    }

    /// <summary>
    /// Clearing the direction lets the next loadGun apply the seat's default aim.
    /// </summary>
    public virtual void clear()
    {
        _direction = Vector3.zero;
        _gunRootTrans.localEulerAngles = Vector3.zero;
        this.gameObject.SetActive(false);
        ReleaseGun();
    }

    /// <summary>
    /// Bottom seats aim up and top seats aim down; any other seat value gives zero.
    /// </summary>
    private Vector3 getDefaultDirection(UserSeat seat)
    {
        if (seat == UserSeat.leftBottom)
        {
            return Vector3.up;
        }
        else if (seat == UserSeat.rightBottom)
        {
            return Vector3.up;
        }
        else if (seat == UserSeat.leftTop)
        {
            return Vector3.down;
        }
        else if (seat == UserSeat.rightTop)
        {
            return Vector3.down;
        }
        return Vector3.zero;
    }
    protected IGameBulletMgr _BulletMgr;
    protected GameObject _curGun;
    protected string gunRes;
    protected string bulletRes;
    protected string netRes;
    protected LanvoVex.tDictGun _curGunConfig;
    protected Transform _gunRootTrans;
    private Transform _shootTrarns;
    private Animator _curGunAnimator;
    protected QWButton _gunButton;
    protected Gun _theGunObj;
    /// <summary>
    /// Only when true can a user's gun skin override the bullet and net resources.
    /// </summary>
    protected bool isNormalGun;
    private Vector3 _direction;
    private QWData.IRoomUser _curUser;
}
