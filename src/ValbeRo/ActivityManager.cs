/*
 * Drives the activity flow. init clears cached configs and calls ActivityDefine.Init.
 * ReqActivityList empties the activity list and sends the toggle request, RecvActivityList sends
 * the details request, and the remaining methods raise UI events.
 */
using UnityEngine;
using UnityEngine.Assertions;
using ValbeRo;
using QWData;

namespace ValbeRo
{
    /// <summary>
    /// 活动管理器
    /// 在DataActivity中存放活动列表数据
    /// 在DataActivityConfig中存放活动静态数据
    /// </summary>
    public class ActivityManager : MonoManagerBase<ActivityManager, IActivityManager>, IActivityManager
    {
        public override void init()
        {
            base.init();
            DataModule<DataActivityConfig>.instance.clear();
            ActivityDefine.Init();
        }
        // 查询活动列表
        public void ReqActivityList()
        {
            // Cleared first because DataActivity.AddActivityItem appends, so a new reply would
            // otherwise be added to the old entries.
            DataModule<DataActivity>.instance.clear();
            ReqActivityToggleList.sendRequest();
        }

        // 查询运营活动详情
        public void RecvActivityList()
        {
            DaldaDor.ReqActivityDetails.sendRequest();
        }

        // 通知界面活动按钮列表已收到
        public void RecvActivityDetail()
        {
            EventSystem.sendEvent(Event_UI.recvActivityToggleButtonList, null);

        }

        /// <summary>
        /// 重载/切换活动
        /// </summary>
        /// <param name="type">选中的活动类型</param>
        public void SwitchActivity(ActivityType type)
        {
            EventSystem.sendEvent(Event_UI.changeActivityPanel, type);
        }
    }
}
