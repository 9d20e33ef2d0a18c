/*
 * List-based counterpart of DataDictModule. Items are appended in order with duplicates kept, null
 * or destroyed items are skipped, and the list is emptied on clear and on logout.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


namespace QWData
{
    public class DataListModule<T1, T2> : DataModule<T1> where T1 : class, IDataModule, new() where T2 : class, new()
    {
        protected List<T2> _dataList = new List<T2>();

        public virtual void AddData(T2 data) {
            if (data.IsNullOrDestroyed()) return;
            _dataList.Add(data);
        }

        public override void clear() {
            base.clear();
            _dataList.Clear();
        }

        public T2[] GetDataList() {
            return _dataList.ToArray();
        }

        /// <summary>
        /// The list has no lookup by key, so this returns null unless a subclass overrides it.
        /// </summary>
        public virtual T2 GetDataItem(object param) {
            return null;
        }

        public override void onLogout() {
            clear();
            base.onLogout();
        }
    }
}
