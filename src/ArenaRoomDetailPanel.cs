/*
 * Shows the details window for one arena room: rule text, reward table, today's and yesterday's
 * rankings, and a VIP privilege line. onAwake finds the views and attaches an ArenaRankInfo to
 * each rank area. onShow reads the tdictroom passed in as window data, fills the rule text,
 * requests the reward list and gives the room id to both rank views. The reward callback rebuilds
 * the pooled reward rows and passes the final rank of the last reward entry to yesterday's rank
 * view.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

using ValbeRo;
using LanvoVex;
using UnityEngine.UI;
using QWData;

/// <summary>
/// PPFish_Yuenan
/// 功能描述：竞技场详细信息面板
/// 修改：
/// 1.移除vip显示场地价值
/// 2.增加Vip特权说明
/// 3.修改规则说明使带有自动换行
/// </summary>
public class ArenaRoomDetailPanel : WindowBase
{
    private Text _ruleTex;
    // vip特权
    private Text _vipPrivilegeTxt;

    private ArenaRankInfo _todayRankInfoScript;
    private ArenaRankInfo _yesterdayRankInfoScript;

    // 奖励cell父节点
    private GameObject _cellContainer;

    private tdictroom _roomData;

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void onAwake()
    {
        base.onAwake();

        _ruleTex = _window.Find("RoomInfo/RuleView/Viewport/Container/RuleTxt").GetComponent<Text>();

        _vipPrivilegeTxt = _window.Find("RoomInfo/bg/text").GetComponent<Text>();

        _todayRankInfoScript = _window.Find("RoomInfo/RankInfoToday").gameObject.AddComponent<ArenaRankInfo>();
        _yesterdayRankInfoScript = _window.Find("RoomInfo/RankInfoYestoday").gameObject.AddComponent<ArenaRankInfo>();
        _cellContainer = _window.Find("RoomInfo/RuleView/Viewport/Container/CellContainer").gameObject;
    }

    /// <summary>
    /// 显示
    /// </summary>
    protected override void onShow()
    {
        base.onShow();

        // The cast throws if data holds another type; with null data only the VIP line is updated.
        _roomData = (tdictroom)data;

        // vip特权
        setVipPrivilege();

        // 规则文本
        if (_roomData != null)
        {
            // FIELD3_KEY is a language key, and its text goes through ConvertColor before it is
            // displayed.
            _ruleTex.text = NGui2UGui.ConvertColor(LanguageManager.getValue(_roomData.FIELD3_KEY));

            ManagerBase<RewardManager, IRewardManager>.instance.getRewardList(_roomData.ROOM_ID.ToString(), setReward);

            _todayRankInfoScript.SetBaseData(_roomData.ROOM_ID, ArenaRankType.TodayRank);
            _yesterdayRankInfoScript.SetBaseData(_roomData.ROOM_ID, ArenaRankType.YesterdayRank);
        }
    }

    /// <summary>
    /// 设置vip特权说明
    /// </summary>
    private void setVipPrivilege()
    {
        // The VIP line is cleared when the VIP switch is off or the user's VIP level is 0.
        if (!DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.VIP_BUTTON, false))
        {
            _vipPrivilegeTxt.text = string.Empty;
            return;
        }

        int vipLevel = (int)DataModule<DataUser>.instance.vipLevel;
        if (vipLevel == 0)
        {
            _vipPrivilegeTxt.text = string.Empty;
            return;
        }

        tDictVip vipData = DataModule<DataVip>.instance.GetVipData(vipLevel);
        // When GetVipData returns null, the text keeps its previous value.
        if (vipData != null)
        {
            // The format arguments are the VIP level, the fish conversion divided by 10000 and the
            // lottery conversion divided by 1000; for example, a stored 15000 gives 1.5.
            _vipPrivilegeTxt.text = string.Format(LanguageManager.getValue(vipData.VIP_permutation), vipData.VIP_LEVEL, vipData.VIP_Fish_conversion / 10000f, vipData.VIP_Conversion_lottery / 1000f);
        }
    }

    /// <summary>
    /// 设置奖励显示
    /// </summary>
    /// <param name="rewardList"></param>
    private void setReward(List<RewardData> rewardList)
    {
        // Walks the children from last to first so the indexes stay valid if recycling detaches
        // them.
        for (int i = _cellContainer.transform.childCount - 1; i >= 0; --i)
        {
            MonoManagerBase<PoolManager, IPoolManager>.instance.recycle(_cellContainer.transform.GetChild(i).gameObject);
        }

        if (rewardList == null)
        {
            return;
        }

        // Each call returns earlier cells to the pool and then adds new cells from it.
        for (int i = 0, max = rewardList.Count; i < max; ++i)
        {
            GameObject cellObj = MonoManagerBase<PoolManager, IPoolManager>.instance.getGameObject("UIItem/ArenaDetailRuleCell", 20u);
            // If the pool yields no object, the method returns at once, so the max-rank step below
            // is skipped as well.
            if (cellObj == null)
            {
                return;
            }

            cellObj.transform.SetParent(_cellContainer.transform);
            cellObj.transform.localScale = Vector3.one;
            cellObj.transform.position = Vector3.zero;
            cellObj.gameObject.SetActive(true);

            ArenaDetailRuleCell cellScript = cellObj.gameObject.GetComponent<ArenaDetailRuleCell>();
            if (cellScript != null)
            {
                cellScript.init(rewardList[i]);
                cellScript.show();
            }
        }

        // 最大奖励名次
        if (rewardList.Count > 0)
        {
            // The last rank in the final reward entry is taken as the deepest rewarded place; for
            // example, ranks [4,10] give 10. An empty rank list leaves it unset.
            List<int> rankList = rewardList[rewardList.Count - 1].rank;
            if (rankList.Count > 0)
            {
                int maxRank = rankList[rankList.Count - 1];
                _yesterdayRankInfoScript.SetMaxRewardRank(maxRank);
            }
        }
    }
}
