/*
 * Takes notice objects from the pool at the prefab path in path, parents them under this object
 * and makes sure each carries the requested ShowNotifyItem component. Subclasses set path in
 * onAwake; the base sets it to an empty string.
 */
using UnityEngine;
using ValbeRo;

public class ShowNotifyMgr : QWMonoBehaviour,IShowNotifyMgr 
{
    protected string prefab;
    protected string path;
	// Use this for initialization
    protected override void onAwake()
    {

        path = string.Empty;

    }
    protected override void onStart()
    {
        
    }

    public virtual void show(string msg)
    {
        ShowNotifyItem item = getItem<ShowNotifyItem>();        
        item.show(msg);
    }

    protected virtual GameObject getObj()
    {
        return MonoManagerBase<PoolManager, IPoolManager>.instance.getGameObject(path, 20U); 
    }

    protected virtual GameObject getObj(string path)
    {
        return MonoManagerBase<PoolManager, IPoolManager>.instance.getGameObject(path, 20U);
    }

    protected T getItem<T>() where T : ShowNotifyItem
    {
        GameObject goItem = getObj();
        // If the pool returns no object, this is logged and null comes back instead of an item.
        if (goItem == null)
        {
            Debug.Log("GameObject get null");
            return null;
        }
        // The object is parented here and activated before the component lookup, so a component
        // added at this point runs its Awake on an active object.
        UITools.addChild(transform, goItem, true);
        goItem.SetActive(true);
        T item = goItem.GetComponent<T>();
        if (item == null)
        {
            item = goItem.AddComponent<T>();
        }
        return item;
                
    }

    /// <summary>
    /// Works like getItem&lt;T&gt;() but draws from the given prefab path instead of the path
    /// field.
    /// </summary>
    protected T getItem<T>(string path) where T : ShowNotifyItem
    {
        GameObject goItem = getObj(path);
        if (goItem == null)
        {
            Debug.Log("GameObject get null");
            return null;
        }
        UITools.addChild(transform, goItem, true);
        goItem.SetActive(true);
        T item = goItem.GetComponent<T>();
        if (item == null)
        {
            item = goItem.AddComponent<T>();
        }
        return item;
    }
	
}
