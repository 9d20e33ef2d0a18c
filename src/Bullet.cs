/*
 * Pooled projectile that flies by Rigidbody2D velocity and can home on the fish its owner has
 * locked. shoot builds the net name, checks for a lock through Initlock, then sets the velocity;
 * onUpdate re-aims each frame while IsLock holds, and IsLock drops the lock as soon as the user or
 * fish no longer matches. A hit on a fish, property or lock target spawns a net, may request a
 * catch, and returns the bullet to the pool through Release. uin must be set before shoot, because
 * Initlock finds the owner by uin.
 */
using DG.Tweening;
using ValbeRo;
using UnityEngine;

public class Bullet : QWMonoBehaviour
{
    /// <summary>
    /// Index 0 is the unlocked layer; Initlock picks the others by the owner's seat cast to int.
    /// </summary>
    public static string[] s_LayerList = new string[] { "Bullets", "LockBullet1", "LockBullet2", "LockBullet3", "LockBullet4" };
    protected override void onAwake()
    {
        base.onAwake();
        _rg2d = this.gameObject.GetComponent<Rigidbody2D>();
        _shootPt = _transform.FindChild("shoot");
    }

    protected override void onStart()
    {
        base.onStart();
    }

    private void OnDrawGizmos()
    {
        Gizmos.color = Color.yellow;
        if (_shootPt == null)
        {
            _shootPt = base.transform.FindChild("shoot");
        }
        Gizmos.DrawSphere(_shootPt.position, 0.05f);
    }
    protected override void onUpdate()
    {
        if (IsLock())
        {
            if (!SystemObjectEx.IsNullOrDestroyed(this._lockFishObj))
            {
                // The velocity has magnitude _speed because direct is normalized; subtracting 90
                // turns the object's up axis toward the target, e.g. a target straight above gives
                // atan2 = 90 and rotation 0.
                Vector3 direct = this._lockFishObj.lockPoint - _transform.position;
                direct.Normalize();
                float angle = Mathf.Atan2(direct.y, direct.x) * Mathf.Rad2Deg;
                _transform.rotation = Quaternion.Euler(0, 0, angle - 90);
                _rg2d.velocity = direct * _speed;
            }
        }
    }
    /// <summary>
    /// 射击
    /// </summary>
    /// <param name="direct"></param>
    public void shoot(Vector3 direct, string netName, float speed = 10f)
    {
        if (_rg2d == null) return;
        // Gives the net resource used by OnExplode, e.g. "Bullet01" becomes "Net01"; a name
        // without "Bullet" is kept unchanged.
        this._netName = netName.Replace("Bullet", "Net");
        Initlock();
        // A locked bullet always flies at 15, whatever speed was passed.
        if (IsLock())
        {
            speed = 15f;
        }
        _rg2d.velocity = direct * speed;
        // Stored so onUpdate can keep the same speed while steering.
        this._speed = speed;
    }
    /// <summary>
    /// 初始化锁定
    /// </summary>
    void Initlock()
    {
        // Reset first, so a pooled bullet does not keep the lock from its previous shot.
        _isLock = false;
        _user = QWData.DataModule<QWData.DataGame>.instance.room.getUserByUin(uin);
        if (SystemObjectEx.IsNullOrDestroyed(_user))
        {
            return;
        }
        IGameFish fish = GameSceneMgr.instance.FishMgr.getFish(_user.lockFishId, false);
        if (!SystemObjectEx.IsNullOrDestroyed(fish) && !fish.isDead)
        {
            this._lockFishObj = fish;
            _isLock = true;
            // UnLock restores index 0 of s_LayerList.
            gameObject.layer = LayerMask.NameToLayer(s_LayerList[(int)_user.seat]);
        }

    }
    /// <summary>
    /// 是否锁
    /// </summary>
    /// <returns></returns>
    private bool IsLock()
    {
        if (!_isLock)
        {
            return false;
        }
        // A lock ends when the user leaves, clears or changes the locked fish, or the fish dies;
        // the check has a side effect, since UnLock also resets the layer.
        if (SystemObjectEx.IsNullOrDestroyed(_user) || _user.isLeft || _user.lockFishId == 0 ||
            SystemObjectEx.IsNullOrDestroyed(_lockFishObj) || _lockFishObj.id != _user.lockFishId ||
            this._lockFishObj.isDead)
        {
            UnLock();
            return false;
        }
        return this._isLock;
    }
    /// <summary>
    /// 取消锁
    /// </summary>
    private void UnLock()
    {
        gameObject.layer = LayerMask.NameToLayer(s_LayerList[0]);
        this._isLock = false;
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        GameObject obj = collision.gameObject;
        // A locked bullet explodes on "Lock" objects as well; fish and property tags explode it
        // whether locked or not.
        if (IsLock() && obj.CompareTag("Lock"))
        {
            OnExplode(collision);
        }
        else if (obj.CompareTag("Fish") || obj.CompareTag("Property"))
        {
            OnExplode(collision);
        }
        else if (obj.CompareTag("Border_H") || obj.CompareTag("Border_V"))
        {
            // Hitting a border drops any lock, so the bullet stops steering, and turns the sprite
            // to its current velocity.
            UnLock();
            setRotation(_rg2d.velocity);
        }
    }
    void OnExplode(Collision2D collision)
    {
        Net net;
        // If no net is created, there is no catch request and no sound, but the bullet is still
        // released.
        if ((net = GameController.getSceneMgr().NetMgr.createNet(_netName)) != null)
        {
            // The first contact point is used when one exists; otherwise the net goes to the other
            // object's position.
            if (collision.contacts.Length > 0)
            {
                net.transform.position = collision.contacts[0].point;
            }
            else
            {
                net.transform.position = collision.transform.position;
            }
            net.gameObject.SetActive(true);
            // Only the local player's bullets send the catch request.
            if (this.isSelf)
            {
                ValbeRo.Singleton<GameShootManager, IGameShootManager>.instance.reqCatch(net.transform.position, this.order);
            }
            ValbeRo.MonoManagerBase<ValbeRo.SoundManager, ValbeRo.ISoundManager>.instance.playGame("cannon/common_net", 1.0f);
        }
        Release();
    }

    public void Release()
    {
        // Clears per-shot state before pooling; _isLock is not reset here, since Initlock resets
        // it on the next shoot.
        this.clear();
        ValbeRo.MonoManagerBase<ValbeRo.PoolManager, ValbeRo.IPoolManager>.instance.recycle(this.gameObject, 0.0f);
    }
    
    
    public void clear()
    {
        _user = null;
        _netName = null;
        _lockFishObj = null;
        order = 0;
        uin = 0;
        isSelf = false;
    }

    public uint order { get; set; }

    public bool isSelf { get; set; }

    public uint uin { get; set; }

    /// <summary>
    /// 设置位置
    /// </summary>
    /// <param name="pos"></param>
    public void setPostion(Vector3 pos)
    {
        if (_shootPt != null)
        {
            // Moves the root so the shoot point lands on pos, e.g. root (0,0), shoot point (0,0.5)
            // and pos (1,2) give root (1,1.5).
            _transform.position += pos - _shootPt.position;
        }
        else
        {
            _transform.position = pos;
        }
    }

    /// <summary>
    /// 设置箭头方向
    /// </summary>
    /// <param name="to"></param>
    void setRotation(Vector3 to)
    {
        Vector3 vect = _transform.localEulerAngles;
        vect.z = GlobalTool.angle(to);
        // A duration of 0 makes the DOTween rotation apply at once.
        _transform.DORotate(vect, 0);
    }

    Rigidbody2D _rg2d;
    Transform _shootPt;
    string _netName;
    protected IGameFish _lockFishObj;
    QWData.IRoomUser _user;
    protected bool _isLock;
    float _speed;
}
