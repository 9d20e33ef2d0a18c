/*
 * Keeps managers in two stores: MonoBehaviour managers, each placed on its own GameObject under a
 * root, and plain managers built with new(). The add methods return an existing instance of the
 * requested type when there is one, and only a new instance is created, registered and given
 * init(). Plain managers are registered with MainController's hook dispatcher in addManager, while
 * Mono managers register themselves in Awake. clear and release first call clear() or release() on
 * every manager, Mono managers first, and then empty both stores. init must set a root before any
 * Mono manager can be added.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace ValbeRo
{
    public class ManagerList
    {
        //根目录
        private GameObject _root;
        //Mono管理器
        private MonoObjMgr _monomgrList = new MonoObjMgr();
        //管理器
        private ObjDictMgr<IManager> _mgrList = new ObjDictMgr<IManager>();

        //初始化
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void init(GameObject root)
        {
            _root = root;
            // On the first call both stores are empty; on a repeat call, managers still held get
            // clear() and are then dropped.
            clear();
        }

        /// <summary>
        /// 创建Mono管理器
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T addMonoManager<T>() where T : MonoBehaviour, IManager
        {
            if (null == _root )
            {
                // Without a root nothing is created and null is returned.
                return default(T);
            }

            T t = _monomgrList.getModule<T>();
            if (null == t)
            {
                Type type = typeof(T);
                // The GameObject is named after the type, so an SdkManager lives on an object
                // named "SdkManager" under the root.
                GameObject gameObject = new GameObject(type.Name);
                gameObject.transform.SetParent(_root.transform);
                t = _monomgrList.addModule<T>(gameObject);
                // init runs only when addModule returned a component; otherwise null is passed
                // back to the caller.
                if (null != t)
                {
                    t.init();
                }
            }

            return t;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T2 getMonoIManager<T1, T2>() where T1 : MonoBehaviour, T2
        {
            // This looks up by the concrete type T1 but returns the object as interface T2;
            // MonoManagerBase.instance uses this.
            return _monomgrList.getModule<T1>();
        }
        /// <summary>
        /// 获得Mono管理器
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T getMonoManager<T>() where T : MonoBehaviour, IManager
        {
            return _monomgrList.getModule<T>();
        }
        /// <summary>
        /// 删除Mono管理器
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void removeMonoManager<T>() where T : MonoBehaviour, IManager
        {
            _monomgrList.removeModule<T>();
        }

        /// <summary>
        /// 创建非Mono管理器
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T addManager<T>() where T : class, IManager, new ()
        {
            T iManager = _mgrList.getModule<T>();
            if (null == iManager)
            {
                iManager = _mgrList.addModule<T>();
                if (null != iManager)
                {
                    // Registered for the login, connect and scene hooks, as Mono managers do in
                    // their Awake.
                    SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.mgrFunc.addManager(iManager);
                    iManager.init();
                }
            }

            return iManager;
        }
        /// <summary>
        /// 获得非Mono管理器
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T getManager<T>() where T : class, IManager, new()
        {
            return _mgrList.getModule<T>();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IManager getIManager<T>() where T : class, IManager, new()
        {
            // The same lookup as getManager, returned as IManager.
            return _mgrList.getModule<T>();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T2 getIManager<T1, T2>() where T1 : class, IManager, T2 ,new()
        {
            return _mgrList.getModule<T1>();
        }
        /// <summary>
        /// 删除非Mono管理器
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void removeManager<T>() where T : class ,IManager ,new()
        {
            _mgrList.removeModule<T>();
        }
        //清除所有
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void clear()
        {
            // Each Mono manager's clear() runs before any plain manager's, and the stores are
            // emptied only after both loops.
            MonoBehaviour[] mmgrList = _monomgrList.getModules();
            if (null != mmgrList)
            {
                foreach (var item in mmgrList)
                {
                    IManager icMgr = item as IManager;
                    if (icMgr!=null)
                    {
                        icMgr.clear();
                    }
                }
            }
            IManager[] mgrList = _mgrList.getModules();
            if (null != mgrList)
            {
                for (int i = 0; i < mgrList.Length; i++)
                {
                    IManager manager = mgrList[i];
                    if (null != manager)
                    {
                        manager.clear();
                    }
                }
            }
            _monomgrList.clear();
            _mgrList.clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void release()
        {
            // A MonoManagerBase release() also removes itself from this list and destroys its
            // GameObject; the loop walks the array fetched before any of that.
            MonoBehaviour[] mmgrList = _monomgrList.getModules();
            if (null != mmgrList)
            {
                foreach (var item in mmgrList)
                {
                    IManager icMgr = item as IManager;
                    if (icMgr != null)
                    {
                        icMgr.release();
                    }
                }
            }
            IManager[] mgrList = _mgrList.getModules();
            if (null != mgrList)
            {
                for (int i = 0; i < mgrList.Length; i++)
                {
                    IManager manager = mgrList[i];
                    if (null != manager)
                    {
                        manager.release();
                    }
                }
            }
            // Both stores are emptied even though each manager's own release may already have
            // removed its entry.
            _monomgrList.clear();
            _mgrList.clear();
        }
    }
}
