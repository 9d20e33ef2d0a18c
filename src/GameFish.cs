/*
 * Drives one pooled fish in the scene from activation to recycling. init takes a DataFish, picks
 * and starts a movement component, and looks up an extra config row by the fish's type id. Update
 * advances that movement only while the fish is alive. The catch handlers play whichever effects
 * and sounds the config row names, then call onDead, which marks the fish dead, schedules a
 * delayed pool recycle and runs a coroutine that stops its animation. Release instead clears the
 * fish's data and recycles it with no delay.
 */
using UnityEngine;
using ValbeRo;
using QWData;
using DG.Tweening;

public class GameFish : QWMonoBehaviour, IGameFish
{
    public static string defaultLayer = "Fishs";

    protected DataFish _data;
    protected bool _isDead;

    protected Transform     _lockPointTrans;

    /// <summary>
    /// Config row found in init by data.typeid; when it is null, the catch handlers skip every
    /// effect and sound but still kill the fish.
    /// </summary>
    protected LanvoVex.tDictFishEx _dataFishEx;
    protected GameFishMove  _fishMove;
    protected FishColor     _theColor;
    protected FishEffect    _theEffect;

    /// <summary>
    /// Delay shared by all fish and passed to PoolManager.recycle in onDead; Release passes 0
    /// instead.
    /// </summary>
    protected static float s_deadRelaytime = 4f;

    /// <summary>
    /// Both arrays are filled on the first EnableAnmator call and then reused, so animators added
    /// to the hierarchy later are not picked up.
    /// </summary>
    protected Animator[] _animators = null;
    protected Animation[] _animations = null;

    public DataFish data {
        get { return _data; }
    }

    public uint id {
        get {
            if (_data == null)
                return 0;
            return _data.id;
        }
    }

    public FishType fishType { get; set; }
    public Vector3  position { get { return _transform.position; } }
    /// <summary>
    /// Null only when _theEffect is unset; Awake always creates or finds a FishEffect.
    /// </summary>
    public Collider2D[] Colliders { get{ return (_theEffect == null) ? null : _theEffect._bodyColliders.ToArray();} }

    /// <summary>
    /// Gets each helper component or adds it if missing, so onHurt and OnDeadProc can use them
    /// directly; the "lockPoint" child may be absent.
    /// </summary>
    void Awake()
    {
        _theEffect = getMonoBehaviour<FishEffect>();
        _theColor = getMonoBehaviour<FishColor>();
        _lockPointTrans = _transform.Find("lockPoint");
    }

    public Vector3 lockPoint
    {
        get
        {
            if (_lockPointTrans == null)
                return _transform.position;
            else
                return _lockPointTrans.position;
        }
    }

    public GameFish FishObj { get { return this; } }

    /// <summary>
    /// Returns the existing component of type T or adds a new one.
    /// </summary>
    T getMonoBehaviour<T>() where T : MonoBehaviour
    {
        T theObj = _gameObject.GetComponent<T>();
        if (theObj == null)
            theObj = _gameObject.AddComponent<T>();
        return theObj;
    }

    public bool isDead { get { return _isDead; } }
    /// <summary>
    /// FishColor is enabled before being told about the hit.
    /// </summary>
    public virtual void onHurt()
    {
        _theColor.enabled = true;
        _theColor.onHurt();
    }

    /// <summary>
    /// Each effect or sound runs only when its config name is non-empty; the fish dies whether or
    /// not the config row exists.
    /// </summary>
    public virtual void onCatch(uint uin, uint score, int gunLevel)
    {
        if (_dataFishEx != null)
        {
            if (!string.IsNullOrEmpty(_dataFishEx.CoinEffect))
                showCoinEffect(uin, (int)score, gunLevel, _dataFishEx.CoinEffect);

            if (!string.IsNullOrEmpty(_dataFishEx.ScoreEffect))
                showScore(uin, score, _dataFishEx.ScoreEffect);

            if (!string.IsNullOrEmpty(_dataFishEx.Effect1))
                playDiedEffect(uin, score, _dataFishEx.Effect1);

            if (!string.IsNullOrEmpty(_dataFishEx.CoinSound))
                playSound(string.Format("hit/{0}", _dataFishEx.CoinSound));
            if (!string.IsNullOrEmpty(_dataFishEx.ScoreSound))
                playSound(string.Format("hit/{0}", _dataFishEx.ScoreSound));

            // Integer Random.Range excludes 12, giving 0..11; six of those twelve values are even,
            // so Sound1 and Sound2 each play half the time.
            bool coinOverride = Random.Range(0, 12) % 2 == 0;

            if (coinOverride)
            {
                if (!string.IsNullOrEmpty(_dataFishEx.Sound1))
                    playSound(string.Format("fish/{0}", _dataFishEx.Sound1));
            }
            else
            {
                if (!string.IsNullOrEmpty(_dataFishEx.Sound2))
                    playSound(string.Format("fish/{0}", _dataFishEx.Sound2));
            }
        }

        onDead();
    }

    /// <summary>
    /// Same as onCatch but without the score popup and the score sound.
    /// </summary>
    public virtual void onCatchByTorpedo(uint uin, uint score, int gunLevel)
    {
        if (_dataFishEx != null)
        {
            if (!string.IsNullOrEmpty(_dataFishEx.CoinEffect))
                showCoinEffect(uin, (int)score, gunLevel, _dataFishEx.CoinEffect);

            if (!string.IsNullOrEmpty(_dataFishEx.Effect1))
                playDiedEffect(uin, score, _dataFishEx.Effect1);

            if (!string.IsNullOrEmpty(_dataFishEx.CoinSound))
                playSound(string.Format("hit/{0}", _dataFishEx.CoinSound));

            bool coinOverride = Random.Range(0, 12) % 2 == 0;

            if (coinOverride)
            {
                if (!string.IsNullOrEmpty(_dataFishEx.Sound1))
                    playSound(string.Format("fish/{0}", _dataFishEx.Sound1));
            }
            else
            {
                if (!string.IsNullOrEmpty(_dataFishEx.Sound2))
                    playSound(string.Format("fish/{0}", _dataFishEx.Sound2));
            }
        }
        onDead();
    }

    /// <summary>
    /// Item catches play no effects and go straight to death handling.
    /// </summary>
    public virtual void onItemCatched(uint uin, int itemTypeId, int num)
    {
        onDead();
    }

    /// <summary>
    /// Looks up the catching user, then that user's seat, and returns quietly if either is missing;
    /// the scale and rotation tweens are inserted at time 0, so they run together with the 1.5-long
    /// move toward the gun point.
    /// </summary>
    protected virtual void playCatchEffect(uint uin)
    {
        var user = DataModule<DataGame>.instance.room.getUserByUin(uin);
        if (user == null)
            return;

        var theSeat = GameController.getUserSeat(user.seat);
        if (theSeat == null)
            return;

        var seq = DOTween.Sequence ();

        seq.Append(_transform.DOMove (theSeat.gunPoint, 1.5f));
        seq.Insert(0f, _transform.DOScale (new Vector3 (0.01f,0.01f,0.01f), 1.5f));
        seq.Insert(0f, _transform.DORotate (new Vector3(0f,0f,180f), 1.5f));
        seq.OnComplete (OnComplete);
    }

    /// <summary>
    /// Scale is reset to one because the 0.01 scale from the tween would otherwise remain on this
    /// object.
    /// </summary>
    protected void OnComplete()
    {
        _transform.localScale = Vector3.one;
        _transform.gameObject.SetActive (false);
    }

    /// <summary>
    /// A null data argument is ignored and leaves the previous state untouched; clearing _isDead
    /// lets Update move the fish again, and the animators disabled by OnDeadProc are re-enabled.
    /// </summary>
    public virtual void init(DataFish data)
    {
        if (data == null)
            return;

        _data = data;
        _isDead = false;
        initMoveObj(data);
        _gameObject.SetActive(true);

        // 查询配置表（开始解析数据）
        _dataFishEx = LanvoVex.DictManager.instance.getConfigById<LanvoVex.tDictFishEx>(LanvoVex.tDictFishEx.ItemDefine.TypeID, data.typeid);

        _theColor.init();
        EnableAnmator(true);
    }

    /// <summary>
    /// The current mover is kept only when its moveType matches; otherwise CircularRotate gets a
    /// circle mover and every other move type gets an along-path mover.
    /// </summary>
    protected virtual void initMoveObj(DataFish data)
    {
        if (_fishMove != null && _fishMove.moveType != data.moveType)
        {
            Destroy(_fishMove);
            _fishMove = null;
        }
        if (_fishMove == null)
        {
            if (data.moveType == DataFish.MoveType.CircularRotate)
            {
                _fishMove = getMonoBehaviour<GameFishMoveCircle>();
            }
            else
            {
                _fishMove = getMonoBehaviour<GameFishMoveAlong>();
            }
        }

        if (_fishMove != null)
        {
            _fishMove.moveType = data.moveType;
            _fishMove.scene = DataModule<DataGame>.instance.scene;
            _fishMove.init(data);
        }
    }

    /// <summary>
    /// 死亡 延时回收
    /// </summary>
    protected virtual void onDead()
    {
        // Setting the flag first stops Update from advancing the mover.
        _isDead = true;

        PoolManager.instance.recycle(gameObject, s_deadRelaytime);

        StartCoroutine(OnDeadProc());
    }

    /// <summary>
    /// Triggers the effect's death handling, waits one end-of-frame, disables all animators, then
    /// polls each frame until the mover reports isFinished.
    /// </summary>
    System.Collections.IEnumerator  OnDeadProc()
    {
        _theEffect.onDead();
        yield return new WaitForEndOfFrame();

        EnableAnmator(false);

        while(true)
        {
            yield return null;
            if (!_fishMove.isFinished)
                continue;
            break;
        }


    }

    /// <summary>
    /// 释放数据
    /// </summary>
    public virtual void Release()
    {
        // Recycles immediately with a zero delay, unlike the delayed recycle in onDead.
        clear();

        PoolManager.instance.recycle(gameObject, 0f);
    }

    protected void clear()
    {
        // Removal must happen before _data is nulled, because id reads _data and returns 0 once it
        // is null.
        GameController.getSceneMgr().FishMgr.removeFish(id);
        _data = null;
        _dataFishEx = null;
        if (_fishMove != null)
        {
            _fishMove.clear();
        }
    }

    protected virtual void Update()
    {
        if (_fishMove != null)
        {
            if (!isDead)
                _fishMove.onUpdate();
        }
    }

    protected void showCoinEffect(uint uin, int score, int gunLevel, string prefab)
    {
        // Coins fly from the fish's position to the seat's coinPoint; nothing plays when the seat
        // or the prefab name is missing.
        var seat = GameController.getUserSeat(uin);
        if (seat == null)
            return;
        if (string.IsNullOrEmpty(prefab))
            return;
        
        GameController.getSceneMgr().CoinEffectMgr.playEffect(_transform.position, seat.coinPoint, score, gunLevel, prefab);
    }

    protected void showScore (uint uin, uint score, string prefab)
    {
        if (string.IsNullOrEmpty (prefab))
		    return;
        
        ((IBaseEffectMgr)GameController.getSceneMgr().ScoreEffectMgr).playEffect (_transform.position, uin, (int)score, prefab);
    }
    
    protected void playDiedEffect(uint uin, uint score, string prefab)
    {
        if (string.IsNullOrEmpty(prefab))
            return;

        ((IBaseEffectMgr)GameController.getSceneMgr().DiedEffectMgr).playEffect(_transform.position, uin, (int)score, prefab);
    }

    protected void playSound(string sound)
    {
        if (string.IsNullOrEmpty(sound))
            return;

        // All game sounds here play at a fixed volume of 0.8.
        SoundManager.instance.playGame(sound, 0.8f);
    }


    // 暂停动画
    public void EnableAnmator(bool flag)
    {
        int i=0;



        // The first call caches every Animator and Animation under this object; later calls reuse
        // those arrays.
        if (_animators == null)
            _animators = _gameObject.GetComponentsInChildren<Animator>();

        if (_animations == null)
            _animations = _gameObject.GetComponentsInChildren<Animation>();

        if (!_animators.IsNullOrDestroyed())
        {
            for(i=0;i<_animators.Length;i++)
                _animators[i].enabled = flag;
        }
        if (!_animations.IsNullOrDestroyed())
        {
            for(i=0;i<_animations.Length;i++)
                _animations[i].enabled = flag;
        }
    }

}
