/*
 * Loads a JSON config table named after the row type and groups its rows into lists keyed by a
 * uint field, so several rows can share one key. An enum whose description names a public property
 * of T chooses the key field. initList reads that property from each parsed row. getDataList hands
 * out the live dictionary, which clear or a later initList empties.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using LitJson;
using ValbeRo;
namespace LanvoVex
{
    /// <summary>
    /// 字典字典列表配置数据基类 
    /// </summary>
    /// <typeparam name="T">配置类型</typeparam>
    public class DictDictListBase<T> : IDictDictListBase where T : class, IDictBase, new()
    {
        /// <summary>
        /// The table file is named after the row type, e.g. tDictFish reads "Json/tDictFish".
        /// </summary>
        private string _filename = typeof(T).Name;

        /// <summary>
        /// json文件名
        /// </summary>
        public string filename
        {
            get
            {
                return _filename;
            }
        }

        private string _filePath;
        private Dictionary<uint, List<T>> _dataDictList = new Dictionary<uint, List<T>>();

        public void clear()
        {
            this._dataDictList.Clear();
        }

        /// <summary>
        /// Returns false and leaves the table empty when the property is not found or the asset or
        /// JSON is missing. Example: rows whose key field holds 3, 3 and 5 give {3: [row0, row1],
        /// 5: [row2]}, with each list in file order.
        /// </summary>
        public bool initList(Enum key)
        {
            this._dataDictList.Clear();
            bool isSuc = false;
            Type type = typeof(T);
            PropertyInfo index = type.GetProperty(GlobalTool.GetDescription(key));

            if (!index.IsNullOrDestroyed())
            {
                this._filePath = string.Format("Json/{0}", filename);
                var file = ResourceManager.instance.getResource<UnityEngine.TextAsset>(this._filePath);
                if (!file.IsNullOrDestroyed())
                {
                    var data = LitJson.JsonMapper.ToObject(file.text);
                    if (!data.IsNullOrDestroyed())
                    {
                        for (int i = 0; i < data.Count; ++i)
                        {
                            T objData = new T();
                            objData.init(data[i]);
                            // Convert.ToUInt32 throws for negative or non-numeric values, so the
                            // key property must hold values in uint range.
                            uint id = Convert.ToUInt32(index.GetValue(objData, null));
                            if (!this._dataDictList.ContainsKey(id))
                                this._dataDictList[id] = new List<T>();
                            this._dataDictList[id].Add(objData);
                        }

                        isSuc = true;
                    }
                    file = null;
                }
                // The text asset is released after parsing, and also when loading failed, but only
                // if the key property was found.
                ResourceManager.instance.unloadResource(this._filePath);
            }
            return isSuc;
        }

        public Dictionary<uint, List<T>> getDataList()
        {
            return this._dataDictList;
        }

    }

}
