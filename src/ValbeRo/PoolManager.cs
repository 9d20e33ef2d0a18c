/*
 * Keeps named GameObject pools under this manager's transform, one Pool component per name,
 * created on first lookup. The first request for a name or resource path initializes that pool
 * from a template, either a fresh GameObject carrying T or a loaded prefab. Objects return through
 * recycle, immediately or after a delay handled by their PoolItem, to the pool named by
 * PoolItem.poolName.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ValbeRo
{
    public class PoolManager : MonoManagerBase<PoolManager, IPoolManager>, IPoolManager
    {
        /// <summary>
        /// Pools are keyed by name or resource path, and each key maps to at most one Pool.
        /// </summary>
        private Dictionary<string, Pool> _poolList = new Dictionary<string, Pool>();

        protected override void onAwake()
        {
            base.onAwake();
            // Moves the transform that parents every pool object created in getPool to a fixed
            // offset from the origin.
            _transform.localPosition = new Vector3(1000f, 1000f, 1000f);
            clear();
        }

        public override void clear()
        {
            // Each pool is cleared before the dictionary is emptied; the pool GameObjects
            // themselves are not destroyed here.
            foreach (var p in _poolList)
            {
                if (p.Value != null)
                {
                    p.Value.clear();
                }
            }
            _poolList.Clear();
        }

        public override void release()
        {
            clear();
        }

        public override void leaveGame()
        {
            base.leaveGame();
            clearCache();
        }

        public override void leaveHall()
        {
            base.leaveHall();
        }

        private void clearCache()
        {
        }

        //从池获取GameObject
        public GameObject getGameObject<T>(string name, uint capacity = 20) where T : MonoBehaviour
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            var pool = getPool(name, capacity);
            if (pool == null)
            {
                return null;
            }
            if (!pool.isInit)
            {
                var obj = new GameObject(name);
                obj.AddComponent<T>();
                // The new object becomes the template with zero preloaded copies; recycle then
                // files it through its PoolItem, or destroys it if it has none.
                pool.init(obj, 0);
                recycle(obj);
            }
            return pool.getObject();
        }

        public GameObject getGameObject(string resPath, uint capacity = 20)
        {
            if (string.IsNullOrEmpty(resPath))
            {
                return null;
            }
            Pool pool = getPool(resPath, capacity);
            if (pool == null)
            {
                return null;
            }
            if (!pool.isInit)
            {
                GameObject prb = ResourceManager.instance.getResource<GameObject>(resPath);
                if (!prb.IsNullOrDestroyed())
                {
                    pool.init(prb, 0);
                }
                // If the prefab fails to load, the pool stays uninitialized and the next call
                // tries loading again; the resource is unloaded either way.
                ResourceManager.instance.unloadResource(resPath);
            }
            return pool.getObject();
        }

        //回收GameObject
        public void recycle(GameObject obj, float t = 0.0f)
        {
            if (obj.IsNullOrDestroyed())
            {
                return;
            }
            PoolItem item = obj.GetComponent<PoolItem>();
            if (item == null)
            {
                GameObject.Destroy(obj);
                return;
            }
            if (t > 0.0f)
            {
                item.initDelayHide(t);
            }
            else
            {
                recycle(item, 0.0f);
            }
        }

        //回收Pool物体
        public void recycle(PoolItem item, float t = 0.0f)
        {
            if (item.IsNullOrDestroyed())
            {
                return;
            }
            if (t <= 0.0f)
            {
                // getPool creates a missing pool, so null here only means poolName is null or
                // empty; capacity 20 applies only to a new pool.
                Pool pool = getPool(item.poolName, 20);
                if (pool == null)
                {
                    GameObject.Destroy(item.gameObject);
                }
                else
                {
                    pool.addObject(item);
                }
                item.Reset();
            }
            else
            {
                item.initDelayHide(t);
            }
        }

        //创建Object池		//cache池
        private Pool getPrebPool(GameObject prefab, int initNum, uint capacity)
        {
            if (prefab == null)
            {
                return null;
            }
            Pool p = getPool(prefab.name, capacity);
            if (p == null)
            {
                return null;
            }
            if (!p.isInit)
                p.init(prefab, (uint)initNum);
            return p;
        }

        private Pool getPool(string name, uint capacity)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            Pool p;
            if (!_poolList.TryGetValue(name, out p))
            {
                GameObject poolObj = UITools.addChild(_transform, name);
                p = poolObj.AddComponent<Pool>();
                p.capacity = capacity;
                _poolList[name] = p;
            }
            return p;
        }

        public void releasePool(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            if (!_poolList.ContainsKey(name))
            {
                return;
            }
            Pool pool = _poolList[name];
            // The entry is removed before the pool's GameObject is destroyed, and unlike clear()
            // the pool's own clear is not called.
            _poolList.Remove(name);
            GameObject.Destroy(pool.gameObject);
        }
    }
}
