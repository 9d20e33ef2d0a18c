/*
 * Scene root that, on Awake, finds the fish, bullet and net managers, the effect managers under an
 * "EffectMgr" child and the skill manager, and exposes them through the static instance got from
 * GameController. Each frame Update ticks the scene info from the game data module and turns two
 * of its flags into one-time transitions: the first startMove announces the scene start and
 * resumes input, and nearEndtime turning true announces the coming change and may pause input.
 * initScene records a new scene id and rearms the start transition.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using DG.Tweening;
using QWData;

public class GameSceneMgr : QWMonoBehaviour, IGameSceneMgr
{
    private IGameFishMgr _fishList = null;
    private IGameBulletMgr _bulletList = null;
    private IGameNetMgr _netList = null;
    private IGameCoinEffectMgr _coinList = null;
    private IGameDiamondEffectMgr _diamondList = null;
    private IBombBurstMgr _bombBurstList = null;
    private IScoreEffectMgr _scoreEffect = null;
    private IDiedEffectMgr _diedEffectMgr = null;
    private IEnergyEffectMgr _energyEffectMgr = null;
    private ICoinColumnMgr _coinColumnMgr = null;
    private ILevelUpEffectMgr _levelUpEffectMgr = null;
    private ITypeBombEffectMgr _typeBombEffectMgr = null;
    private IWaveEffectMgr _waveEffectMgr = null;
    private IGetItemEffectMgr _getItemEffectMgr = null;
    private ITorpedoBombEfftMgr _torpedoBombEfftMgr = null;
    private IFrozenEffectMgr _frozenEffectMgr = null;
    private ISkillManager _skillManager;

    private uint _curSceneId;

    /// <summary>
    /// Resolved through GameController on every access; callers such as SkillBase still check it
    /// for null or destruction.
    /// </summary>
    public static IGameSceneMgr instance
    {
        get
        {
            return GameController.getSceneMgr();
        }
    }

    public uint curSceneId
    {
        get
        {
            return _curSceneId;
        }
    }

    public IGameBulletMgr BulletMgr
    {
        get
        {
            return _bulletList;
        }
    }

    public IGameFishMgr FishMgr
    {
        get
        {
            return _fishList;
        }
    }

    public IGameNetMgr NetMgr
    {
        get
        {
            return _netList;
        }
    }

    public IGameCoinEffectMgr CoinEffectMgr
    {
        get
        {
            return _coinList;
        }
    }

    public IGameDiamondEffectMgr DiamondEffectMgr
    {
        get
        {
            return _diamondList;
        }
    }

    public IBombBurstMgr BombBurstMgr
    {
        get
        {
            return _bombBurstList;
        }
    }

    public IScoreEffectMgr ScoreEffectMgr
    {
        get
        {
            return _scoreEffect;
        }
    }

    public IDiedEffectMgr DiedEffectMgr
    {
        get
        {
            return _diedEffectMgr;
        }
    }

    public IEnergyEffectMgr EnergyEffectMgr
    {
        get
        {
            return _energyEffectMgr;
        }
    }

    public ICoinColumnMgr CoinColumnMgr
    {
        get
        {
            return _coinColumnMgr;
        }
    }

    public ILevelUpEffectMgr LevelUpEffectMgr
    {
        get
        {
            return _levelUpEffectMgr;
        }
    }

    public ITypeBombEffectMgr TypeBombEffectMgr
    {
        get
        {
            return _typeBombEffectMgr;
        }
    }

    public IWaveEffectMgr WaveEffectMgr
    {
        get
        {
            return _waveEffectMgr;
        }
    }

    public IGetItemEffectMgr GetItemEffectMgr
    {
        get
        {
            return _getItemEffectMgr;
        }
    }

    public ITorpedoBombEfftMgr TorpedoBombEfftMgr
    {
        get
        {
            return _torpedoBombEfftMgr;
        }
    }

    public IFrozenEffectMgr GameFrozenEffectMgr
    {
        get
        {
            return _frozenEffectMgr;
        }
    }
    public ISkillManager SkillMgr
    {
        get { return _skillManager; }
    }

    void Awake()
    {
		// Everything below depends on this child; if it is missing, Awake returns early and every
		// manager field stays null.
		var pf1 = _transform.FindChild("EffectMgr");

        if (pf1 == null)
        {
            return;
        }

        var pc = pf1.GetComponent<Canvas>();

        if (pc != null)
        {
            // The effect container's canvas stays enabled only outside play mode, so at runtime it
            // is switched off.
            pc.enabled = !Application.isPlaying;
        }

        _fishList = UITools.findChild<GameFishMgr>(_transform, "FishMgr");       
        _bulletList = UITools.findChild<GameBulletMgr>(_transform, "BulletMgr");
        _netList = UITools.findChild<GameNetMgr>(_transform, "NetMgr");

        // Each effect manager is a child of EffectMgr whose name must equal its class's
        // Type.ToString() text; a rename on either side leaves the field null.
        _energyEffectMgr = this.getEffectMgr<EnergyEffectMgr, IEnergyEffectMgr>(pf1);

        _coinList = this.getEffectMgr<GameCoinEffectMgr, IGameCoinEffectMgr>(pf1);
        _diamondList = this.getEffectMgr<GameDiamondEffectMgr, IGameDiamondEffectMgr>(pf1);
        _bombBurstList = this.getEffectMgr<BombBurstMgr, IBombBurstMgr>(pf1);
        _scoreEffect = this.getEffectMgr<ScoreEffectMgr, IScoreEffectMgr>(pf1);
        _diedEffectMgr = this.getEffectMgr<DiedEffectMgr, IDiedEffectMgr>(pf1);
        _coinColumnMgr = this.getEffectMgr<CoinColumnMgr, ICoinColumnMgr>(pf1);
        _levelUpEffectMgr = this.getEffectMgr<LevelUpEffectMgr, ILevelUpEffectMgr>(pf1);
        _typeBombEffectMgr = this.getEffectMgr<TypeBombEffectMgr, ITypeBombEffectMgr>(pf1);
        _waveEffectMgr = this.getEffectMgr<WaveEffectMgr, IWaveEffectMgr>(pf1);
        _getItemEffectMgr = this.getEffectMgr<GetItemEffectMgr, IGetItemEffectMgr>(pf1);
        _torpedoBombEfftMgr = this.getEffectMgr<TorpedoBombEfftMgr, ITorpedoBombEfftMgr>(pf1);
        _frozenEffectMgr = this.getEffectMgr<FrozenEffectMgr, IFrozenEffectMgr>(pf1);

        // The skill manager is looked up under this object, not under EffectMgr.
        _skillManager = UITools.findChild<SkillManager>(transform, "SkillMgr");
    }

    /// <summary>
    /// Same lookup as getEffectMgr, with a log line first and no missing-child error.
    /// </summary>
    private IT addEffectMgr<T, IT>(Transform parent) where T : MonoBehaviour, IT
    {
        System.Type tp = typeof(T);
        string name = tp.ToString();

        Debugger.Log("add EffectMgr:" + name);

        var ret = UITools.findChild<T>(parent, name);

        return ret;
    }

    private IT getEffectMgr<T, IT>(Transform parent) where T : MonoBehaviour, IT
    {
        System.Type tp = typeof(T);
        string name = tp.ToString();

        var ret = UITools.findChild<T>(parent, name);

        // A missing child is reported only with debugging on; otherwise null is returned silently.
        if (ClientInfo.instance.enableDebug)
        {
            if (ret == null)
            {
                Debugger.LogError("add EffectMgr error: can't find" + name);
            }
        }

        return ret;    
    }


    protected override void OnDestroy()
    {
        base.OnDestroy();

        // Drops the references to the fish, bullet, net and several effect managers once this
        // object is destroyed.
        _fishList = null;
        _bulletList = null;
        _netList = null;
        _coinList = null;
        _diamondList = null;
        _bombBurstList = null;
        _scoreEffect = null;
        _diedEffectMgr = null;
        _energyEffectMgr = null;
    }

    public void initScene(uint id)
    {
        _curSceneId = id;
        // Clearing the latch lets Update fire onSceneStart again when the new scene's startMove
        // becomes true.
        _startMove = false;
		if (!_fishList.IsNullOrDestroyed ())
		{
			_fishList.changeScene();
		}
    }

    /// <summary>
    /// Latch so onSceneStart runs once per scene; reset by initScene.
    /// </summary>
    bool _startMove = false;
    private void Update()
    {
        // The scene info is fetched lazily and refetched whenever the cached one is null or
        // destroyed.
        if (_scene.IsNullOrDestroyed())
        {
            _scene = DataModule<DataGame>.instance.scene;
        }

        if (!_startMove)
        {
            // The first frame with startMove true after the latch was cleared sends the start
            // event and resumes input; later frames skip this.
            if (_scene.startMove)
            {
                _startMove = true;
                onSceneStart();
            }
        }

        // Sampled before onUpdate so a change made by this tick is caught: false before and true
        // after calls onWillChangeScene once, and on the next frame the sample is already true, so
        // it does not repeat.
        bool tIsEnd = _scene.nearEndtime;

        _scene.onUpdate();

        if (!tIsEnd)
        {
            if (_scene.nearEndtime)
            {
                onWillChangeScene();
            }
        }
    }

    /*空闲锁住操作，切换 结束后恢复*/
    private void onWillChangeScene()
    {
        ValbeRo.EventSystem.sendEvent(Event_GAME.SceneWillChange);
        var self = DataModule<DataGame>.instance.room.getSelf();
        // The will-change event has already gone out even when there is no local player.
        if (self.IsNullOrDestroyed())
        {
            return;
        }

        // Input is paused only when the local player is not locking; onSceneStart resumes it.
        if (!self.isLocking)
        {
            GameController.instance.inputMgr.pause();
        }
    }

    void onSceneStart()
    {
        ValbeRo.EventSystem.sendEvent(Event_GAME.SceneEndChange);
        GameController.instance.inputMgr.resume();
    }


    /// <summary>
    /// Cached scene info read by Update and filled from DataGame.
    /// </summary>
    private ISceneInfo _scene = null;

    void OnApplicationFocus(bool isFocus)
    {
        Debug.Log(GetType() + " OnApplicationFocus:" + isFocus);

        if (isFocus)
        {

            // Regaining focus sends a scene sync request.
            DaldaDor.ReqSyncScene.sendRequest();
        }
    }

    void OnApplicationPause(bool pauseStatus)
    {
        Debug.Log(GetType() + " OnApplicationPause:" + pauseStatus);

        if (!pauseStatus)
        {
            // Resuming from pause sends the same sync request as regaining focus.
            DaldaDor.ReqSyncScene.sendRequest();
        }
    }

}
