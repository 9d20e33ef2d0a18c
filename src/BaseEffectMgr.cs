/*
 * Loads effect prefabs from a pool under a resource path, makes sure each carries a BaseEffect
 * component, and initialises it with this manager's transform, sorting layer and order. onAwake
 * copies the sorting data from a UIDepth component, and subclasses set _resPath, which loadEffect
 * combines with the prefab name. Each playEffect overload starts a coroutine that fetches the
 * effect and plays it if the component is not null or destroyed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ValbeRo;

public class BaseEffectMgr : QWMonoBehaviour, IBaseEffectMgr
{
    protected int _order;
    private UIDepth.SortingLayerName _sortLayer;
    protected UIDepth.SortingLayerName sortLayer
    {
        // Reads UIDepth again on every get, so both the returned layer and _order follow later
        // changes; without a UIDepth the last stored values stay.
        get
        {
            UIDepth uiDepth = null;
            if (null != (uiDepth = gameObject.GetComponent<UIDepth>()))
            {
                _order = uiDepth.order;
                _sortLayer = uiDepth.sortLayerNameKey;
            }
            return _sortLayer;
        }
        set
        {
            _sortLayer = value;
        }
    }

    protected string _resPath;

    void Awake()
    {
        onAwake();
    }

    /// <summary>
    /// For prefab "BombBurst" this gives "BombBurstEffect", the component name getEffect looks up.
    /// </summary>
    protected virtual string getClassName(string prefab)
    {
        return string.Format("{0}Effect", prefab);
    }

    protected override void onAwake()
    {
        UIDepth uiDepth = null;
        if (null != (uiDepth = gameObject.GetComponent<UIDepth>()))
        {
            sortLayer = uiDepth.sortLayerNameKey;
            _order = uiDepth.order;
        }
    }

    protected GameObject loadEffect(string prefab)
    {
        if (string.IsNullOrEmpty(prefab))
            return null;

        string url = PathTool.Combine(_resPath, prefab);
        GameObject go = ValbeRo.MonoManagerBase<ValbeRo.PoolManager, ValbeRo.IPoolManager>.instance.getGameObject(url, 20);
        return go;
    }

    protected BaseEffect getEffect(string prefab)
    {
        GameObject go = loadEffect(prefab);
        if (null == go)
            return null;
        string scriptName = getClassName(prefab);
        if (string.IsNullOrEmpty(scriptName))
            return null;
        go.SetActive(true);

        // Looks the component up by name; if it is missing, one is added by resolving the same
        // name with System.Type.GetType, and the name is logged when that gives no BaseEffect.
        BaseEffect mgr = go.GetComponent(scriptName) as BaseEffect;
        if (null == mgr)
        {
            mgr = go.AddComponent(System.Type.GetType(scriptName)) as BaseEffect;
            if (null == mgr)
	        {
                Debug.LogError(scriptName);
                return null;
	        }
        }
        // Arguments are evaluated left to right, so the sortLayer getter refreshes _order before
        // _order is passed.
        mgr.init(transform, sortLayer, _order);
        return mgr as BaseEffect;
    }

    /// <summary>
    /// Same steps as the string version, but it finds or adds T directly instead of resolving a
    /// class name.
    /// </summary>
    protected T getEffect<T>(string prefab) where T : BaseEffect
    {
        GameObject go = loadEffect(prefab);
        if (null == go)
            return null;
        go.SetActive(true);


        T mgr = go.GetComponent<T>();
        if (null == mgr)
        {
            mgr = go.AddComponent<T>();
        }
        mgr.init(transform, sortLayer, _order);
        return mgr;
    }
    
    public virtual void playEffect(Vector3 pos, uint uin, int score, string prefab)
    {
        StartCoroutine(playEffectProcByUin(pos, uin, score, prefab));
    }

    IEnumerator playEffectProcByUin(Vector3 pos, uint uin, int score, string prefab)
    {
        // Everything before the first yield runs inside StartCoroutine, so the effect starts
        // during the playEffect call itself.
        BaseEffect mgr = getEffect(prefab);
        if (!SystemObjectEx.IsNullOrDestroyed(mgr))
            mgr.play(pos, uin, score);
        yield return null;
    }

    public virtual void playEffect( Vector3 from, Vector3 to, string prefab)
    {
        StartCoroutine(playEffectProcByPos(from, to, prefab));
    }

    IEnumerator playEffectProcByPos(Vector3 from, Vector3 to, string prefab)
    {
        BaseEffect mgr = getEffect(prefab);
        if (!SystemObjectEx.IsNullOrDestroyed(mgr))
            mgr.play(from, to, null);
        yield return null;
    }


}
