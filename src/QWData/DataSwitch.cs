/*
 * Keeps the latest switch values as a map from key to number, and stores a chosen few of them in
 * local settings as well. Each value that add writes for one of those keys is also saved under the
 * enum's name. When no live value is present, SwitchFlag falls back to that saved setting. clear
 * drops only the live values, so the saved ones still answer afterwards.
 */
using ValbeRo;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace QWData
{
    public class DataSwitch : DataModule<DataSwitch>
    {
        /// <summary>
        /// Live switch values keyed by the numeric enum value; emptied by clear.
        /// </summary>
        Dictionary<uint, uint> _dataList = new Dictionary<uint, uint>();
        /// <summary>
        /// Setting names for the persisted switches, keyed the same way; clear does not touch it.
        /// </summary>
        Dictionary<uint, string> _dataCacheList = new Dictionary<uint, string>();

        public override void init()
        {
            base.init();
            // Registering a key here makes add save it and lets SwitchFlag read it back when no
            // live value is present.
            addToCache(SwitchDefine.VISION_SWITCH);
            addToCache(SwitchDefine.YUN_CENG);
            addToCache(SwitchDefine.BULLET_SWITCH);
            addToCache(SwitchDefine.HTTPS);
        }

        public int count()
        {
            return _dataList.Count;
        }

        public void add(uint key, uint value)
        {
            // The indexer overwrites a repeated key instead of throwing, so a later value replaces
            // an earlier one.
            _dataList[key] = value;

            if (_dataCacheList.ContainsKey(key))
                SettingTool.save(_dataCacheList[key], value);
        }

        public void addToCache(SwitchDefine key)
        {
            _dataCacheList[(uint)key] = key.ToString();
        }

        /// <summary>
        /// 开关是否存在
        /// </summary>
        /// <returns></returns>
        public bool containKey(SwitchDefine value)
        {
            return _dataList.ContainsKey((uint)value);
        }

        /// <summary>
        /// 点开关是开还是关
        /// </summary>
        /// <returns></returns>
        public uint getValue(SwitchDefine value)
        {
            uint key = (uint)value;
            // An absent key yields 0, the same as an explicit off; use containKey to tell the two
            // apart.
            if (_dataList.ContainsKey(key))
                return _dataList[key];
            else
                return 0;
        }


        /// <summary>
        /// Checks the live value first, then the saved setting, then the default. On means exactly
        /// 1, so a live value of 2 reads as false. The default is passed to the settings read as 0
        /// or 1.
        /// </summary>
        public bool SwitchFlag(SwitchDefine key, bool defaultValue = false)
        {
            if (containKey(key))
            {
                uint res = getValue(key);
                return res == 1;
            }
            else if (_dataCacheList.ContainsKey((uint)key))
            {
                return SettingTool.readInt(_dataCacheList[(uint)key], Convert.ToInt32(defaultValue)) == 1;
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Registered setting names and saved values survive, so cached switches still resolve
        /// after clearing.
        /// </summary>
        public override void clear()
        {
            _dataList.Clear();
        }


        public override void onLogin()
        {
        }

        public void WriteDebug()
        {
            string groupName = "DataSwitch";
            // Removing the group first means each call rebuilds it from the current values only.
            ManagerBase<SRDebugManager, ISRDebugManager>.instance.RemoveGroup(groupName);
            foreach (var item in _dataList)
            {
                ManagerBase<SRDebugManager, ISRDebugManager>.instance.AddSystemInfo(item.Key.ToString(), item.Value, groupName);
            }
        }
    }
}
