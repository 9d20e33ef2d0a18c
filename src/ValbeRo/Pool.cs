/*
 * Keeps inactive copies of one prefab as children of this object. init stores the prefab and
 * starts a coroutine that builds the requested number of copies, one every 0.1 seconds. The first
 * copy becomes the template for later copies, and the prefab reference is then dropped. addObject
 * parks an item as an inactive child until capacity is reached, and getObject hands out the first
 * child or builds a new copy when none is left.
 */
using System.Collections;
using UnityEngine;
using ValbeRo;
using Beebyte.Obfuscator;

namespace ValbeRo
{
    public class Pool : QWMonoBehaviour
    {
        GameObject _prefab;
        GameObject _firstObj;
        Vector3 _initLocalScale;
        /// <summary>
        /// Maximum number of parked children; it starts at 0, and at 0 addObject destroys every
        /// item given to it.
        /// </summary>
        public uint capacity { get; set; }
        /// <summary>
        /// True once a parked child, a stored prefab or the template copy can supply objects.
        /// </summary>
        public bool isInit
        {
            get
            {
                if (_transform.childCount != 0)
                    return true;
                if (!_prefab.IsNullOrDestroyed())
                    return true;
                if (!_firstObj.IsNullOrDestroyed())
                    return true;

                return false;
            }
        }
        public void init(GameObject prefab, uint number)
        {
            _prefab = prefab;

            clear();
            gameObject.layer = prefab.layer;
            if (_prefab != null)
                StartCoroutine(createGameObj(number));
        }

        public void ClearCache()
        {
            _prefab = null;
        }
        /// <summary>
        /// With number 3, copies are added about 0.1, 0.2 and 0.3 seconds after the call.
        /// </summary>
        IEnumerator createGameObj(uint number)
        {
            yield return new WaitForSeconds(0.1f);
            //按顺序生成，避免多次循环消耗性能
            for (int i = 0; i < number; i++)
            {
                addObject(newGameObj());
                yield return new WaitForSeconds(0.1f);
            }
        }

        PoolItem newGameObj()
        {
            GameObject go = null;
            PoolItem itemScript = null;

            // The first copy is kept as the template, so later copies clone it, together with its
            // PoolItem, instead of the prefab.
            if (_firstObj.IsNullOrDestroyed())
            {
                if (!_prefab.IsNullOrDestroyed())
                {
                    go = GameObject.Instantiate(_prefab, _transform) as GameObject;
                    go.name = _prefab.name;
                    _firstObj = go;

                    _initLocalScale = go.transform.localScale;

                    ClearCache();
                }
            }
            else
            {
                go = GameObject.Instantiate(_firstObj, _transform) as GameObject;
                go.name = _firstObj.name;
            }

            if (go.IsNullOrDestroyed())
                return null;

            go.SetActive(false);
            go.transform.localPosition = Vector3.zero;

            itemScript = go.GetComponent<PoolItem>();
            if (itemScript == null)
            {
                itemScript = go.AddComponent<PoolItem>();
                // Only a newly added component takes the template's scale; a cloned one keeps the
                // value copied from the template.
                itemScript.initLocalScale = _initLocalScale;
            }
            itemScript.Reset();

            itemScript.poolName = name;
            return itemScript;
        }

        public void addObject(PoolItem item)
        {
            if (item == null)
                return;

            // With capacity 3 and three children already parked, a fourth item is destroyed
            // instead of parked.
            if (_transform.childCount >= capacity)
            {
                Destroy(item.gameObject);
                return;
            }

            GameObject go;

            go = item.gameObject;
            go.SetActive(false);
            // Detaching first makes the re-parent append the item as the last child, even when it
            // was already a child.
            go.transform.SetParent(null);
            go.transform.SetParent(_transform);
            go.transform.localPosition = Vector3.zero;
        }

        public GameObject getObject()
        {
            PoolItem item = null;

            if (_transform.childCount == 0)
            {
                item = newGameObj();
                if (item == null)
                    return null;
                return item.gameObject;
            }
            else
            {
                // The child stays parented and inactive and is not removed from the pool here.
                Transform tr = _transform.GetChild(0);
                if (tr != null)
                    return tr.gameObject;
            }
            return null;
        }

        public void clear()
        {
        }
    }
}
