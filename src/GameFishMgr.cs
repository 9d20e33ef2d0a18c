/*
 * Manages the fish shown in a scene. Each frame, Update reads the scene's current shoal and, at
 * the end of that frame, builds the fish of each formation from pooled prefabs. Each fish gets the
 * GameFish subclass that matches its configured type and is stored in a dictionary under its id.
 * changeScene empties the dictionary, stops coroutines and releases the GameFish children before
 * switching to the scene held by DataGame. The query methods use 2D physics overlaps to collect
 * live fish in a circle, in a rectangle or between the two border markers, and can filter them by
 * type ids.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ValbeRo;
using QWData;

public class GameFishMgr : QWMonoBehaviour, IGameFishMgr
{
    GameObject _fishList;

    ISceneInfo _scene;
    /// <summary>
    /// Holds the registered fish under the id that game_fish reports after init. getFish with
    /// remove set, removeFish and release take entries out; none of them destroys the object.
    /// </summary>
    private Dictionary<uint, IGameFish> _dictFish = new Dictionary<uint, IGameFish>();
    private UIDepth _depth;
   

    /// <summary>
    /// Holds a bit mask, not a layer index: if "Fishs" were layer 9, this would store 1 &lt;&lt; 9
    /// = 512, the form the Physics2D overlap calls expect.
    /// </summary>
    private int _fishLayer;
    /// <summary>
    /// These two corner markers bound the "fullscreen" area used by getInFullscreenFish and
    /// FishIsInArea.
    /// </summary>
    private Transform _leftTop;
    private Transform _rightBottom;

	void Awake () 
    {
        _fishLayer = 1 << LayerMask.NameToLayer("Fishs");
        // Reuses an existing FishList child if there is one, otherwise creates it; every spawned
        // fish is reparented under it.
        Transform curTransform = transform.FindChild("FishList");
        if (curTransform == null)
        {
            _fishList = UITools.addChild(_transform, "FishList");
        }
        else
        {
            _fishList = curTransform.gameObject;
        }
        
        _depth = this.gameObject.GetComponent<UIDepth>();
        _rightBottom = transform.FindChild("Border/rightBottom");
        _leftTop = transform.FindChild("Border/leftTop");
    }

    void Start ()
    {
        
    }

    /// <summary>
    /// Returns null for an unknown id. With remove set, the fish is unregistered but stays in the
    /// scene.
    /// </summary>
    public IGameFish getFish(uint id, bool remove = false)
    {
        if (_dictFish.ContainsKey(id))
        {
            IGameFish gameFish = _dictFish[id];
            if (remove)
            {
                _dictFish.Remove(id);
            }
            return gameFish;
        }
        return null;
    }

    /// <summary>
    /// release runs before _scene is replaced, so the old fish and any pending shoal coroutines are
    /// gone before Update starts reading the new scene.
    /// </summary>
    public void changeScene()
    {
        release();
	    _scene = DataGame.instance.scene;
        StartCoroutine(initNewSceneProc());
    }

	private IEnumerator initNewSceneProc()
    {
        yield return new WaitForEndOfFrame();
    }

    public void removeFish(uint fishid)
    {
        _dictFish.Remove(fishid);
    }

    public void release()
    {
        _dictFish.Clear();
        StopAllCoroutines();
        clearAllFish();
    }

    /// <summary>
    /// Until a scene and a live current shoal both exist, nothing happens. After that, a new
    /// createSoalProc coroutine starts on every frame in which getCurShoal returns a shoal.
    /// </summary>
    void Update () 
    {
        if (SystemObjectEx.IsNullOrDestroyed(_scene))
        {
            return;
        }

        IShoalInfo soal = _scene.getCurShoal();
        if (SystemObjectEx.IsNullOrDestroyed(soal))
        {
            return;
        }

        StartCoroutine(createSoalProc(soal));
	}

    /// <summary>
    /// The plain GetComponentsInChildren overload finds only active GameFish components in this
    /// object's hierarchy. Each one gets Release, walking from the last to the first.
    /// </summary>
    private void clearAllFish()
    {
        GameFish[] gameFishes = null;
        int fishLength;
        int i;
        gameFishes = gameObject.GetComponentsInChildren<GameFish>();
        fishLength = gameFishes.Length-1;
        for (i = fishLength; i >=0 ; i--)
        {
            gameFishes[i].Release();
        }
    }


    /// <summary>
    /// Waits until the end of the frame, builds every formation in the shoal, then calls clear on
    /// that shoal.
    /// </summary>
    private IEnumerator createSoalProc(IShoalInfo soal)
    {
 
        yield return new WaitForEndOfFrame();
        FormationInfo[] formationList = soal.getFormationList();
        for (int i = 0; i < formationList.Length;++i)
        {
            createFormation(formationList[i]);
        }
        soal.clear();
    }

    /// <summary>
    /// A null formation returns false. A null fish list counts as success with nothing built. When
    /// one fish fails, a warning is logged and the loop moves on; each fish that succeeds raises
    /// CreateFishFinish with its id.
    /// </summary>
    private bool createFormation(FormationInfo formation)
    {
        uint[] fishId = null;
        if (formation == null)
        {
            return false;
        }
        fishId = formation.getFishList();
        if (null == fishId)
        {
            return true;
        }
       
        int length = fishId.Length;
        
        for (int i = 0; i < length;++i)
        {
            uint id = fishId[i];
            bool created = createFish(id);
            if (!created)
            {
                QWDebug.AddWarn("createFish failed:id = {0},formation id ={1}", new object[] { id, formation.id });
            }
            else
            {
                ValbeRo.EventSystem.sendEvent(Event_GAME.CreateFishFinish, id);
            }
        }
        return true;
    }


    /// <summary>
    /// Checks run in this order: dead in the scene, missing data, data marked dead, missing config,
    /// then object creation. Any failure returns false before anything is registered. The animator
    /// is switched on only when the scene is not frozen.
    /// </summary>
    private bool createFish(uint fishId)
    {
        DataFish data;
        IGameFish game_fish;

        if (_scene.isDead(fishId))
        {
            return false;
        }

        data = _scene.getFish(fishId);
        if (data == null)
        {
            return false;
        }

        if (data.isDeaded())
        {
            return false;
        }

        if (data.config == null)
        {
            return false;
        }
    
        game_fish = createFishObject(data.config.Type, data.config.Res);
        if (SystemObjectEx.IsNullOrDestroyed(game_fish))
        {
            return false;
        }

        game_fish.init(data);
        _dictFish[game_fish.id] = game_fish;
		game_fish.EnableAnmator (!_scene.isFrozen);
        return true;
    }

    /// <summary>
    /// Returns null for an empty resource name, for a type that maps to FishType.None, when the
    /// pool gives no object, or when the type has no case below. For example, res "Shark" is loaded
    /// from "GameScene/Fish/Shark".
    /// </summary>
    private IGameFish createFishObject(int type, string res)
    {
        if (string.IsNullOrEmpty(res))
        {
            return null;
        }

        FishType fishType = GlobalTool.getEnumValue<FishType>(type, FishType.None);
        if (fishType == FishType.None)
        {
            return null;
        }

        UnityEngine.GameObject fish;
		res = string.Format ("GameScene/Fish/{0}", res);
  
        fish = MonoManagerBase < PoolManager, IPoolManager>.instance.getGameObject(res, 20);
        if (fish == null)
        {
            return null;
        }

        // When this object has a UIDepth, its sorting layer key and order are copied onto the new
        // fish.
        if (_depth != null)
        {
            UITools.setDepth(fish, _depth.sortLayerNameKey, _depth.order);
        }

        IGameFish game_fish;
        switch (fishType)
        {
            case FishType.Normal:
                game_fish = addGameFishObj<GameFishNormal>(fish);
                break;
            case FishType.Group:
                game_fish = addGameFishObj<GameFishGroup>(fish);
                break;
            case FishType.TypeBomb:
                game_fish = addGameFishObj<GameFishTypeBomb>(fish);
                break;
            case FishType.FreezenBomb:
                game_fish =  addGameFishObj<GameFishFreezenBomb>(fish);
                break;
            case FishType.Card:
                game_fish = addGameFishObj<GameFishCard>(fish);
                break;
            case FishType.Fullscreen:
                game_fish = addGameFishObj<GameFishFullScreen>(fish);
                break;
            case FishType.Chest:
                game_fish = addGameFishObj<GameFishChest>(fish);
                break;
            default:
                return null;
        }

        if (game_fish == null)
        {
            return null;
        }
        game_fish.fishType = fishType;

        // A pooled object may keep the transform from its last use, so it is activated, parented
        // under FishList and reset to local origin with no rotation.
        fish.SetActive(true);
        fish.transform.SetParent(_fishList.transform);
        fish.transform.localPosition = Vector3.zero;
        fish.transform.rotation = Quaternion.Euler(Vector3.zero);

        return game_fish;
    }

    /// <summary>
    /// A pooled object may already carry a GameFish. It is reused if it is already of type T;
    /// otherwise it is destroyed and T is added. Object.Destroy takes effect later in the frame, so
    /// the old component still exists when AddComponent runs.
    /// </summary>
    private IGameFish addGameFishObj<T>(GameObject fish) where T : GameFish
    {
        if (fish == null)
            return null;
        GameFish cfish = fish.GetComponent<GameFish>();
        if (cfish != null)
        {
            if (cfish is T)
            {
                return cfish;
            }
            else
            {
                GameObject.Destroy(cfish);
            }
        }
        return fish.AddComponent<T>();
    }

    /// <summary>
    /// Each collider sits on a child of the fish object, so GameFish is looked up on the collider's
    /// parent. Fish that are dead or have no data are skipped. The list is cleared first, so the
    /// results replace whatever the caller passed in.
    /// </summary>
    public void getInCircleFish(ref List<GameFish> outfishList,Vector3 pos,float fRadius)
    {
        Collider2D[] colliders = Physics2D.OverlapCircleAll(pos, fRadius, _fishLayer);
        int length;
        int index;
        GameObject go;
        GameObject pgo;
        GameFish fish;
        outfishList.Clear();
        length = colliders.Length;
        for (index = 0; index < length; ++index)
        {
            go = colliders[index].gameObject;
            pgo = go.transform.parent.gameObject;
            fish = pgo.GetComponent<GameFish>();
            if (fish == null)
            {
                continue;
            }
            if (fish.isDead)
            {
                continue;
            }
            if (fish.data == null)
            {
                continue;
            }
            outfishList.Add(fish);
        }
    }

    /// <summary>
    /// Uses the current world positions of the two border markers as the rectangle corners.
    /// </summary>
    public void getInFullscreenFish(ref List<GameFish> outfishList)
    {
        getInAreaFish(ref outfishList, _leftTop.position, _rightBottom.position);
    }

    /// <summary>
    /// Applies the same parent lookup and the same dead and no-data filters as getInCircleFish, but
    /// to an axis-aligned rectangle between pt1 and pt2.
    /// </summary>
    public void getInAreaFish(ref List<GameFish> outfishList, Vector3 pt1,Vector3 pt2)
    {
        Collider2D[] colliders = Physics2D.OverlapAreaAll(pt1, pt2, _fishLayer);
        int length;
        int index;
        GameObject go;
        GameObject pgo;
        GameFish fish;
        outfishList.Clear();
        length = colliders.Length;
        for (index = 0; index < length; ++index)
        {
            go = colliders[index].gameObject;
            pgo = go.transform.parent.gameObject;
            fish = pgo.GetComponent<GameFish>();
            if (fish == null)
            {
                continue;
            }
            if (fish.isDead)
            {
                continue;
            }
            if (fish.data == null)
            {
                continue;
            }
            outfishList.Add(fish);
        }
    }

    /// <summary>
    /// Uses the caller's layer mask instead of _fishLayer and counts raw colliders without any
    /// GameFish filtering; one overlapping collider is enough to return true.
    /// </summary>
    public bool FishIsInArea(int layer)
    {
        Collider2D[] colliders = Physics2D.OverlapAreaAll(_leftTop.position, _rightBottom.position, layer);
        return colliders.Length > 0;
    }

    /// <summary>
    /// The markers are looked up again here because gizmos can be drawn in the editor when Awake
    /// has not run.
    /// </summary>
    void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        _leftTop = transform.FindChild("Border/leftTop");
        _rightBottom = transform.FindChild("Border/rightBottom");
        Gizmos.DrawSphere(_leftTop.position, 0.1f);
        Gizmos.DrawSphere(_rightBottom.position, 0.1f);
    }

    /// <summary>
    /// Splits on ';' and keeps only the pieces that parse as unsigned integers. For example,
    /// "3;7;x;" gives [3, 7]. Null or empty input gives an empty list.
    /// </summary>
    private List<uint> getTypeIds(string target)
    {
        List<uint> rel = new List<uint>();
        if (StringTools.IsNullOrEmpty(target))
        {
            return rel;
        }
        string[] strs = target.Split(';');
        foreach (string str in strs)
        {
            uint typeId = 0;
            if (UInt32.TryParse(str, out typeId))
            {
                rel.Add(typeId);
            }
        }
        return rel;
    }


    /// <summary>
    /// Runs one fullscreen query and keeps the fish whose data.typeid equals typeId.
    /// </summary>
    private List<IGameFish> getTypeFishes(uint typeId)
    {
        List<GameFish> fishes = new List<GameFish>();
        getInFullscreenFish(ref fishes);
        List<IGameFish> rel = new List<IGameFish>();
        foreach (GameFish fish in fishes)
        {
            if (fish.data.typeid == typeId)
            {
                rel.Add(fish);
            }
        }
        return rel;
    }

    /// <summary>
    /// Runs a separate fullscreen query for each id, so if an id is repeated in the list, its fish
    /// are added more than once.
    /// </summary>
    private List<IGameFish> getTypeFishes(List<uint> typeIds)
    {
        List<IGameFish> rel = new List<IGameFish>();
        foreach (uint typeId in typeIds)
        {
            List<IGameFish> ifishes = getTypeFishes(typeId);
            rel.AddRange(ifishes);
        }
        return rel;
    }

    /// <summary>
    /// Takes the semicolon-separated type id string, parses it and collects the matching fish
    /// currently inside the border area.
    /// </summary>
    public List<IGameFish> getTypeFishes(string target)
    {
        List<uint> typeIds = getTypeIds(target);
        return getTypeFishes(typeIds);
    }
}
