/*
 * Loads a JSON config table named after the row type into a flat list, one T per array element, in
 * file order. initList empties the list, builds each row through T.init and then releases the text
 * asset; getDataList returns the same live list.
 */
using System.Collections.Generic;
using LitJson;
using ValbeRo;
namespace LanvoVex
{
    /// <summary>
    /// 字典列表配置数据基类 
    /// </summary>
    /// <typeparam name="T">配置类型</typeparam>
    public class DictListBase<T> : IDictListBase where T : class, IDictBase, new()
    {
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
        private List<T> _dataList = new List<T>();

        public void clear()
        {
            this._dataList.Clear();
        }

        /// <summary>
        /// Returns true only when the asset exists and parses; otherwise the list stays empty. The
        /// asset is unloaded on both paths.
        /// </summary>
        public bool initList()
        {
            bool isSuc = false;
            this._dataList.Clear();
            this._filePath = string.Format("Json/{0}", filename);
            var file = ResourceManager.instance.getResource<UnityEngine.TextAsset>(this._filePath);
            if (!file.IsNullOrDestroyed())
            {
                var data = LitJson.JsonMapper.ToObject(file.text);
                if (!data.IsNullOrDestroyed())
                {
                    // Presizing to the row count avoids regrowing the list while rows are added.
                    this._dataList.Capacity = data.Count;
                    for (int i = 0; i < data.Count; ++i)
                    {
                        T objData = new T();
                        objData.init(data[i]);
                        this._dataList.Add(objData);
                    }
                    isSuc = true;
                }
                file = null;
            }
            ResourceManager.instance.unloadResource(this._filePath);

            return isSuc;
        }

        public List<T> getDataList()
        {
            return this._dataList;
        }
    }
}
