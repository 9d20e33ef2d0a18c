/*
 * Generic data module that keeps items in a dictionary keyed by any object. Adding with an
 * existing key replaces the old item, and null or destroyed items are ignored. The dictionary is
 * emptied on clear and again on logout, before the base logout hook runs.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using ValbeRo;

namespace QWData
{
    public class DataDictModule<T1, T2> : DataModule<T1> where T1 : class, IDataModule, new() where T2 : class, new()
    {
        protected Dictionary<object, T2> _dataDict = new Dictionary<object, T2>();

        public virtual void AddData(object param, T2 data) {
            if (data.IsNullOrDestroyed()) return;
            _dataDict[param] = data;
        }

        public override void clear() {
            base.clear();
            _dataDict.Clear();
        }

        /// <summary>
        /// Copies the values into a new array, so callers can't change the dictionary through it.
        /// </summary>
        public T2[] GetDataList() {
            return _dataDict.Values.ToArray();
        }

        /// <summary>
        /// Returns null for a key that isn't present.
        /// </summary>
        public virtual T2 GetDataItem(object param) {
            if (_dataDict.ContainsKey(param))
            {
                return _dataDict[param];
            }

            return null;
        }

        public override void onLogout() {
            clear();
            base.onLogout();
        }
    }
}
