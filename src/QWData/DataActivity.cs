/*
 * Keeps the client's list of activities, each with its config, sorted by ActivityInfo.sort after
 * every insert. Lookups by id or by config type return the first match in that order. The red-dot
 * check reports whether any entry can currently be claimed.
 */
using System;
using System.Collections.Generic;
using FishStructs;
using JetBrains.Annotations;
using ValbeRo;

namespace QWData
{
    /// <summary>
    /// 活动数据 对应service 抽屉活动
    /// </summary>
    public class DataActivity : DataModule<DataActivity>
    {
        private List<ActivityInfo> _activityList = new List<ActivityInfo>();


        /// <summary>
        /// Also empties the list; ActivityManager.ReqActivityList calls this before each new
        /// request, so entries do not accumulate across refreshes.
        /// </summary>
        public override void clear()
        {
            base.clear();
            _activityList.Clear();
        }

        public void AddActivityItem(ActivityInfo item)
        {
            // Items without a config are dropped, which lets GetActivity(type) read config.type
            // without a null check.
            if (SystemObjectEx.IsNullOrDestroyed(item))
                return;

            if (SystemObjectEx.IsNullOrDestroyed(item.config))
                return;

            _activityList.Add(item);
            _activityList.Sort(ActivityInfo.sort);
        }

        [CanBeNull]
        public ActivityInfo GetActivity(uint id)
        {
            ActivityInfo info = null;
            int acCounts = _activityList.Count;
            for (int i = 0; i < acCounts; ++i)
            {
                info = _activityList[i];
                if (info.id == id)
                    return info;
            }
            return null;
        }

        /// <summary>
        /// 获取指定类型的活动节点 不存在则返回null
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        [CanBeNull]
        public ActivityInfo GetActivity(ActivityType type)
        {
            int count = _activityList.Count;
            for (int i = 0; i < count; ++i)
            {
                if(_activityList[i].config.type == type)
                {
                    return _activityList[i];
                }
            }
            return null;
        }

        public ActivityInfo[] GetActivityList()
        {
            return _activityList.ToArray();
        }
        /// <summary>
        /// Returns true at the first entry whose CanReceived is true; an empty list gives false.
        /// </summary>
        public bool ShowActivityRedDot()
        {
            int count = _activityList.Count;
            for(int i = 0; i < count; ++i)
            {
                if(_activityList[i].CanReceived())
                {
                    return true;
                }
            }
            return false;
        }
    }
}
