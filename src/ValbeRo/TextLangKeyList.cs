/*
 * A reference-counted table mapping UI path strings to language ids for one named UI, filled from
 * config rows on first use.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine.UI;
using UnityEngine;
using LanvoVex;

namespace ValbeRo
{
    public class TextLangKeyList
    {
        private uint _count;
        private Dictionary<string, int> _langList = new Dictionary<string, int>();
        private string _name;

        /// <summary>
        /// True once every init has been matched by a release, or before any init.
        /// </summary>
        public bool canRemove
        {
            get {
                return _count == 0;
            }
        }

        /// <summary>
        /// The count never goes below zero; the table is cleared only when it reaches zero.
        /// </summary>
        public void release()
        {
            if (_count > 0)
            {
                _count--;
            }

            if (_count == 0)
            {
                _langList.Clear();
            }
        }

        /// <summary>
        /// Only the first init (count zero) records the name and loads configs; later calls just
        /// add a reference, so a different name passed then is ignored.
        /// </summary>
        public void init(string name)
        {
            if (_count == 0)
            {
                _name = name;
                initConfig();
            }

            _count++;
        }

        public void initConfig()
        {
            var configs = DictManager.instance.getConfigs<tDictLanuageTextPathConfig>(tDictLanuageTextPathConfig.ItemDefine.UIKey, _name);

            if (configs == null)
                return;

            if (configs.Length == 0)
                return;

            var cnt = configs.Length;

            // Rows sharing a Path overwrite earlier ones, so the last row wins.
            for (int i = 0; i < cnt; i++)
            {
                _langList[configs[i].Path] = configs[i].LangId;
            }
        }

        public void addTextid(string key, int id)
        {
            _langList[key] = id;
        }

        /// <summary>
        /// Unknown keys log a warning and return 0.
        /// </summary>
        public int getTextId(string key)
        {
            if (_langList.ContainsKey(key))
            {
                return _langList[key];
            }

            Debug.LogWarning(string.Format("languageTextMg: key = {0} ,path = {1}, cant find!", _name, key));
            return 0;
        }
    }

}
