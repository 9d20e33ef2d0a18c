/*
 * Keeps the prioritised list of proxy group names, persisted as settings keys YunGroup_0,
 * YunGroup_1 and so on, plus YunGroup_Count. init loads the list from settings, AddItem inserts
 * and re-sorts, GetGroupName reads the head, SwitchGroup rotates the head to the back, and
 * SaveLocalCache rewrites the stored keys from the list. clear empties only memory; stored keys
 * remain until the next save.
 */
using System.Collections.Generic;
using System;

using ValbeRo;
/// <summary>
/// 云代理模块数据
/// </summary>
using System.Runtime.CompilerServices;

namespace QWData
{
    public class DataYunip : DataModule<DataYunip>
    {        
        /// <summary>
        /// 代理分组，按优先级列表，第一组失效使用第二组，如果第二组也失效，则使用第三组。以此类推
        /// </summary>
        private List<YunGroupItem> _dataList = new List<YunGroupItem>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void init()
        {
            base.init();

            ReadLocalCache();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void clear()
        {
            _dataList.Clear();
            base.clear();
		}

        /// <summary>
        /// 从本地读取缓存
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadLocalCache()
        {
            int index = 0;
            // A missing count defaults to 10, so the first ten keys are probed; empty entries are
            // skipped and the rest get consecutive indexes, e.g. names at keys 0 and 2 become
            // indexes 0 and 1.
            int count = SettingTool.readInt("YunGroup_Count", 10);

            string groupName = default(string);
            YunGroupItem temp = default(YunGroupItem);
            for (int i = 0; i < count; i++)
            {
                groupName = SettingTool.readString(GetGroupKey(i), string.Empty);

                if (StringTools.IsNullOrEmpty(groupName))
                {
                    continue;
                }

                temp = new YunGroupItem();
                temp.index = index++;
                temp.groupName = groupName;
                AddItem(temp);      
                MonoManagerBase<ConnectManager, IConnectManager>.instance.DebugInfo(SEVER_TYPE.GAME_SERVER).AddDataFresh(string.Format("ReadYun {0}", temp.index), temp.groupName);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearLocalCache()
        {
            // Uses the count left by the previous save, so keys from a longer earlier list are
            // removed too.
            int count = SettingTool.readInt("YunGroup_Count",10);
            for (int i = 0; i < count; i++)
            {
                SettingTool.deleteKey(GetGroupKey(i));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetGroupKey(int index)
        {
            return string.Format("{0}{1}", "YunGroup_", index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveLocalCache()
        {
            // Must run before the new count is written, because ClearLocalCache reads the old
            // count to know how many keys to delete.
            ClearLocalCache();

            int count = _dataList.Count;
            SettingTool.save("YunGroup_Count", count);

            for (int i = 0; i < count; i++)
            {
                SettingTool.save(GetGroupKey(i), _dataList[i].groupName);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddItem(YunGroupItem item)
        {
            if(item.IsNullOrDestroyed())
            {
                return;
            }

            _dataList.Add(item);
            // The whole list is re-sorted with YunGroupItem.sort after every insert, so the head
            // follows that order rather than insertion order.
            _dataList.Sort(YunGroupItem.sort);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetGroupName()
        {
            if (_dataList.Count > 0)
            {
                return _dataList[0].groupName;
            }
            
            // With no groups held, falls back to the configured DefaultYunGroupName, or an empty
            // string if that is absent.
            return ManagerBase<ConfigManager, IConfigManager>.instance.getString("DefaultYunGroupName", string.Empty);
        }

        /// <summary>
        /// 自动轮换组
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SwitchGroup()
        {
            // Moves the head to the end, e.g. [A,B,C] becomes [B,C,A]; with zero or one group
            // nothing changes.
            if (_dataList.Count > 1)
            {
                int count = _dataList.Count;
                YunGroupItem item = _dataList[0];

                _dataList.RemoveAt(0);
                _dataList.Add(item);
            }
        }
    }
}
