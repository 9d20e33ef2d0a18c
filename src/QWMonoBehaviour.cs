/*
 * Forwards Unity's Awake, Start and Update to the overridable onAwake, onStart and onUpdate hooks,
 * and caches transform and gameObject. The first register or unRegister call obtains an
 * EventFuncList from ValbeRo.EventSystem. OnDestroy hands that list back through unregisterList
 * only if one was obtained and the EventSystem instance still exists, so subclasses that override
 * OnDestroy should call the base.
 */
using System;
using UnityEngine;
using ValbeRo;

//改版的MonoBehave,可以快速的响应EventSystem回调
public class QWMonoBehaviour : MonoBehaviour {
#region

    private EventFuncList _funcList;
     /// <summary>
     /// Fetched again whenever the cached list is null or destroyed.
     /// </summary>
     protected EventFuncList funcList{get{
         if (SystemObjectEx.IsNullOrDestroyed(_funcList))
         {
            _funcList = ValbeRo.EventSystem.getEventList();
         }
        return _funcList;
    }}

    //为GC加入的缓存对象
    private Transform _cacheTransform;
    protected Transform _transform {
        get {
            if (SystemObjectEx.IsNullOrDestroyed(_cacheTransform))
            {
                _cacheTransform = transform;
            }
            return _cacheTransform;
        }
    }

    private GameObject _cacheGameObject;
    protected GameObject _gameObject{get{
        if (SystemObjectEx.IsNullOrDestroyed(_cacheGameObject))
        {
            _cacheGameObject = gameObject;
        }
        return _cacheGameObject;
    }}
#endregion

    protected virtual void OnDestroy(){
        if (!_funcList.IsNullOrDestroyed() && EventSystem.isCreatedInstance())
        {
            EventSystem.unregisterList(_funcList);
        }
    }

    protected void register(Enum nEvent, onEventFunc onFunc) {
        funcList.register(nEvent, onFunc);
    }

    protected void unRegister(Enum nEvent, onEventFunc onFunc) {
        funcList.unRegister(nEvent, onFunc);
    }

#region 生命周期函数
    /// <summary>
    /// Subclasses should override onAwake rather than declare their own Awake.
    /// </summary>
    void Awake() {
        onAwake();
    }

    void Start() {
        onStart();
    }

    void Update() {
        onUpdate();
    }
    protected virtual void onAwake() {

    }

    protected virtual void onStart() {

    }

    protected virtual void onUpdate() {

    }

#endregion
}
