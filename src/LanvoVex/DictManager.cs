/*
 * Caches config tables on first use and answers lookups against them. Three registries hold one
 * table object per row type, keyed by the type's name: flat lists, dictionaries by a unique key,
 * and dictionaries of lists. Lookup methods build a table lazily through the matching get method,
 * then scan or index it. Field filters go through DictParam or DictMultParams, which must resolve
 * against T before matching. Leaving the game or the hall clears every registry, so the next
 * lookup reloads from the JSON asset.
 */
using System;
using System.Collections.Generic;
using ValbeRo;
using UnityEngine;
using LitJson;
/// <summary>
/// Declares no members of its own; it only combines IManager with LanvoVex.IDictManager.
/// </summary>
public interface IDictManager : IManager, LanvoVex.IDictManager
{

}

namespace LanvoVex
{
    /// <summary>
    /// 字典模块管理类 
    /// </summary>
    [AddComponentMenu("Dict/DictManager")]
    public class DictManager : ManagerBase<DictManager, IDictManager>, global::IDictManager
    {
        /// <summary>
        /// Each registry is keyed by typeof(T).Name, so the same row type can be cached once in
        /// each of the three.
        /// </summary>
        private ObjDictMgr<IDictListBase> _dictList = new ObjDictMgr<IDictListBase>();
        private ObjDictMgr<IDictDictBase> _dictDict = new ObjDictMgr<IDictDictBase>();
        private ObjDictMgr<IDictDictListBase> _dictDictList = new ObjDictMgr<IDictDictListBase>();
        /// <summary>
        /// 清空
        /// </summary>
        public override void clear()
        {
            // Each cached table is emptied before its registry is cleared, so a caller still
            // holding a table's collection sees it empty.
            base.clear();
            {
                var info = this._dictList.getModules();
                for (int i = 0; i < info.Length; ++i)
                {
                    info[i].clear();
                }
                this._dictList.clear();
            }

            {
                var info = this._dictDict.getModules();
                for (int i = 0; i < info.Length; ++i)
                {
                    info[i].clear();
                }
                this._dictDict.clear();
            }

            {
                var info = this._dictDictList.getModules();
                for (int i = 0; i < info.Length; ++i)
                {
                    info[i].clear();
                }
                this._dictDictList.clear();
            }
        }

        /// <summary>
        /// On the first call for T, the table is created and loaded by the enum key. The initList
        /// result is not checked, so a failed load is still cached and its empty dictionary is
        /// returned. Later calls return the cached table, even if they pass a different key.
        /// </summary>
        public Dictionary<uint, T> getDictDict<T>(System.Enum key) where T : class, IDictBase, new()
        {
            IDictDictBase module = this._dictDict.getModule<DictDictBase<T>>(typeof(T).Name);
            if (module == null)
            {
                module = this._dictDict.addModule<DictDictBase<T>>(typeof(T).Name);
                (module as DictDictBase<T>).initList(key);
            }
            DictDictBase<T> data = module as DictDictBase<T>;
            if (data.IsNullOrDestroyed())
                return null;
            return data.getDataList();
        }

        /// <summary>
        /// Follows the same lazy pattern as getDictDict, but rows sharing a key are kept together
        /// in a list.
        /// </summary>
        public Dictionary<uint, List<T>> getDictDictList<T>(System.Enum key) where T : class, IDictBase, new()
        {
            IDictDictListBase module = this._dictDictList.getModule<DictDictListBase<T>>(typeof(T).Name);
            if (module == null)
            {
                module = this._dictDictList.addModule<DictDictListBase<T>>(typeof(T).Name);
                (module as DictDictListBase<T>).initList(key);
            }
            DictDictListBase<T> data = module as DictDictListBase<T>;
            if (data.IsNullOrDestroyed())
                return null;
            return data.getDataList();
        }

        /// <summary>
        /// 获取字典表
        /// </summary>
        public List<T> getDictList<T>() where T : class, IDictBase, new()
        {
            // Lazily loads the flat table for T; unlike the keyed tables, it needs no key field.
            IDictListBase module = this._dictList.getModule<DictListBase<T>>(typeof(T).Name);
            if (module == null)
            {
                module = this._dictList.addModule<DictListBase<T>>(typeof(T).Name);
                (module as DictListBase<T>).initList();
            }
            DictListBase<T> data = module as DictListBase<T>;
            if (data.IsNullOrDestroyed())
                return null;
            return data.getDataList();
        }

        /// <summary>
        /// 释放字典表
        /// </summary>
        public void realeaseDict<T>() where T : class, IDictBase, new()
        {
            // Only the flat-list cache is released; tables cached by getDictDict or
            // getDictDictList for the same T stay loaded.
            var module = this._dictList.getModule<DictListBase<T>>(typeof(T).Name);
            if (!module.IsNullOrDestroyed())
            {
                module.clear();
                this._dictList.removeModule<DictListBase<T>>(null);
            }
        }

        /// <summary>
        /// 获取配置数据
        /// @param key 关键字
        /// @param param 参数
        /// @return 配置数据
        /// </summary>
        public T getConfig<T>(Enum key, object param) where T : class, IDictBase, new()
        {
            // The enum's description names the property to match. If T has no such property, null
            // is returned before the table is loaded; otherwise the first row in file order whose
            // value equals param is returned.
            DictParam dictParam = new DictParam();
            dictParam.key = GlobalTool.GetDescription(key);
            dictParam.param = param;
            if (!dictParam.init<T>())
                return null;
            var list = getDictList<T>();
            if (list == null)
                return null;
            for (int i = 0, length = list.Count; i < length; ++i)
            {
                if (dictParam.Equals<T>(list[i]))
                    return list[i];
            }
            return null;
        }

        /// <summary>
        /// 获取配置数据
        /// @param key 关键字
        /// @param param 参数
        /// @return 配置数据
        /// </summary>
        public T getConfigById<T>(Enum key, UInt32 id) where T : class, IDictBase, new()
        {
            // Returns null both when no table is returned and when id is absent.
            var list = getDictDict<T>(key);
            if (list == null)
                return null;
            if (list.ContainsKey(id))
                return list[id];
            return null;
        }

        /// <summary>
        /// 获取配置数据
        /// @param key 关键字
        /// @param param 参数
        /// @return 配置数据
        /// </summary>
        public T[] getConfigsById<T>(Enum key, UInt32 id) where T : class, IDictBase, new()
        {
            // ToArray gives the caller a new array, so changing it does not alter the cached list.
            var list = getDictDictList<T>(key);
            if (list == null)
                return null;
            if (list.ContainsKey(id))
                return list[id].ToArray();
            return null;
        }

        /// <summary>
        /// 获取配置数据
        /// @param key 关键字
        /// @param param 参数
        /// @return 配置数据
        /// </summary>
        public T[] getConfigs<T>(Enum key, object param) where T : class, IDictBase, new()
        {
            // When no row matches, the result is an empty array; null means the key property was
            // not found or no table was returned.
            DictParam dictParam = new DictParam();
            dictParam.key = GlobalTool.GetDescription(key);
            dictParam.param = param;
            if (!dictParam.init<T>())
                return null;
            var list = getDictList<T>();
            if (list == null)
                return null;
            int length = list.Count;
            List<T> arr = new List<T>();
            for (int i = 0; i < length; ++i)
            {
                if (dictParam.Equals<T>(list[i]))
                    arr.Add(list[i]);
            }
            return arr.ToArray();
        }
        /// <summary>
        /// 获取配置数据
        /// @param key 关键字
        /// @param param 参数
        /// @return 配置数据
        /// </summary>
        public T getConfig<T>(DictMultParams paramList) where T : class, IDictBase, new()
        {
            // Every parameter must resolve against T before any row is checked, and a row matches
            // only if all parameters match.
            if (paramList.IsNullOrDestroyed())
                return null;
            if (!paramList.init<T>())
                return null;
            var list = getDictList<T>();
            if (list == null)
                return null;
            for (int i = 0, length = list.Count; i < length; ++i)
            {
                if (paramList.Equals<T>(list[i]))
                    return list[i];
            }
            return null;
        }

        /// <summary>
        /// 获取配置数据
        /// @param key 关键字
        /// @param param 参数
        /// @return 配置数据
        /// </summary>
        public T[] getConfigs<T>(DictMultParams paramList) where T : class, IDictBase, new()
        {
            // Collects every row that meets all parameters, in file order.
            if (paramList.IsNullOrDestroyed())
                return null;
            if (!paramList.init<T>())
                return null;
            var list = getDictList<T>();
            if (list == null)
                return null;
            int length = list.Count;
            List<T> arr = new List<T>();
            for (int i = 0; i < length; ++i)
            {
                if (paramList.Equals<T>(list[i]))
                    arr.Add(list[i]);
            }
            return arr.ToArray();
        }

        /// <summary>
        /// 离开游戏
        /// </summary>
        public override void leaveGame()
        {
            // Clearing drops every cached table, so each one is read again from its JSON asset on
            // next use.
            base.leaveGame();
            clear();
        }
        /// <summary>
        /// 离开大厅
        /// </summary>
        public override void leaveHall()
        {
            base.leaveHall();
            clear();
        }
    }


}
