/*
 * Stores one config item per activity type, keyed by the type's integer value, and hands it out
 * only when its feature switch allows.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using UnityEngine;
using FishStructs;
using ValbeRo;

//活动配置信息
public class ActivityConfigItem
{
    public ActivityType type;             //类型
    public string strWndPrebPath;       //对应的窗口名(标签按钮释放后要打开的窗口)
    public SwitchDefine SwitchCode;                //开关号
    public RedDotType redDot;           //红点类型
    public string strButtonPicture;     //按钮上的图片

}

namespace QWData
{
    /// <summary>
    /// 活动配置数据
    /// </summary>
    public class DataActivityConfig : QWData.DataModule<QWData.DataActivityConfig>
    {

        private Dictionary<int, ActivityConfigItem> _activeConfig = new Dictionary<int, ActivityConfigItem>();

        public override void clear()
        {
            base.clear();
            _activeConfig.Clear();
        }

        public void AddActivityConfig(ActivityConfigItem item)
        {
            // Adding a second item of the same type replaces the first.
            _activeConfig[Convert.ToInt32(item.type)] = item;
        }

        [CanBeNull]
        public ActivityConfigItem GetActivityConfig(int type)
        {
            ActivityConfigItem item = null;
            if(_activeConfig.ContainsKey(type))
            {
                item = _activeConfig[type];
                // A SwitchCode of 0 skips the check. Otherwise a closed switch makes the config
                // look absent, so callers get null in both cases.
                if(item.SwitchCode != 0)
                {
                    if(!DataModule<DataSwitch>.instance.SwitchFlag(item.SwitchCode, false))
                    {
                        return null;
                    }
                }
            }
            return item;
        }
    }
}
