/*
 * Keeps a stack of cancel callbacks and, each frame Escape is pressed, runs only the most recently
 * registered one. Callers keep the returned Canceler to remove their entry, either with UnRegister
 * or with Canceler.Release, which goes through the singleton instance. Entries registered with
 * autoRelease remove themselves on first use.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ValbeRo
{
    //点击 esc 触发移除事件
    public class CancelManager : MonoManagerBase<CancelManager, ICancelManager>, ICancelManager //提示事件
	{
        /// <summary>
        /// Grows by one per Register and clear does not reset it, so ids rise with registration
        /// order.
        /// </summary>
        private int _index;
        private List<Canceler> _listCanceler = new List<Canceler>();

        public bool CanCancel { get; set; } //是否能按取消键
        
        public override void init()
        {
            base.init();
            CanCancel = true;
        }

        public override void clear()
        {
            _listCanceler.Clear();
            base.clear();
        }

        public Canceler Register(Action func, bool autoRelease = false)
        {
            if (func == null) return null;
            Canceler item = new Canceler();
            item.autoRelease = autoRelease;
            item.id = _index++;
            item.func = func;
            _listCanceler.Add(item);
            return item;
        }

        public void UnRegister(Canceler cancel)
        {
            // Matches by id rather than by reference and removes at most the first live entry with
            // that id.
            if (cancel.IsNullOrDestroyed()) return;
            if (_listCanceler.Count == 0) return;
            int count = _listCanceler.Count;
            for (int i = 0; i < count; i++)
            {
                Canceler old = _listCanceler[i];
                if (old.IsNullOrDestroyed()) continue;
                if (old.id != cancel.id) continue;
                _listCanceler.Remove(old);
                break;
            }
        }

        //逻辑更新
       private void Update()
        {
            if (!CanCancel) return;
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (_listCanceler.Count == 0) return;
                // The last element is the newest registration, so if A then B were registered,
                // Escape calls B's func and leaves A.
                Canceler cancel = _listCanceler[_listCanceler.Count - 1];
                if(cancel.IsNullOrDestroyed()) return;
                // The entry is removed before its func runs.
                if(cancel.autoRelease) UnRegister(cancel);
                if (cancel.func.IsNullOrDestroyed()) return;
                cancel.func.Invoke();
            }
        }
    }

    public class Canceler
    {
        public int id;
        public bool autoRelease;
        public Action func;
        public Canceler()
        {
        }
        
        public void Release()
        {
            CancelManager.instance.UnRegister(this);
        }

        //排序，优先级大的
        public static int Sort(Canceler a, Canceler b)
        {
            // Orders ascending by id, which is registration order: ids 3 and 7 give -1.
            if (a.id == b.id)
            {
                return 0;
            }
            else
            {
                if (a.id > b.id)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
        }
    }
}
