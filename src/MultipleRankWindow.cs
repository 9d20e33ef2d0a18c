/*
 * Builds a tabbed rank window in which each of six toggles is paired with a panel. On first show
 * it reads the requested rank type from data. For each toggle it then shows or hides the toggle by
 * its switch flag, attaches a MultipleRankPanel of the matching type to its panel, and turns the
 * toggle on if its type is the requested one. If nothing was turned on, the first visible toggle
 * in list order is switched on.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using QWData;

public class MultipleRankWindow : WindowBase
{
    private Toggle _toggleGold;//财富Toggle
    private Toggle _toggleTicket;//魅力Toggle
    private Toggle _toggleGainGold;//日榜Toggle
    private Toggle _toggleBarbette;//霸榜Toggle
    private Toggle _toggleLevel;//Toggle
    private Toggle _toggleReward;

    private GameObject _goldRank;//财富游戏币
    private GameObject _ticketRank;//魅力票
    private GameObject _gainGoldRank;//日榜游戏币
    private GameObject _barbetteRank;//霸榜
    private GameObject _levelRank;//等级
    private GameObject _rewardRank;//打赏

    /// <summary>
    /// Limits the setup in onShow to the first show; later shows reuse the toggles and panels.
    /// </summary>
    private bool _bInit;
    /// <summary>
    /// 玩家手动选择了排行榜类型（开关类别）
    /// </summary>
    private bool _bSeletedType;
    /// <summary>
    /// 多个类别开启的情况下，默认处于选择上位的开关
    /// </summary>
    private List<Toggle> _toggleList = new List<Toggle>(); 

    /// <summary>
    /// Keeps the enum's default value when the window is shown with null data.
    /// </summary>
    private QWData.MULTIPLE_RANK_TYPE defaltRankType;
    protected override void onAwake()
    {
        _toggleGold = _window.FindChild("ToggleGroup/ToggGold").GetComponent<Toggle>();
        _toggleTicket = _window.FindChild("ToggleGroup/ToggTicket").GetComponent<Toggle>();
        _toggleGainGold = _window.FindChild("ToggleGroup/ToggGainGold").GetComponent<Toggle>();
        _toggleBarbette = _window.FindChild("ToggleGroup/ToggBarbette").GetComponent<Toggle>();
        _toggleLevel = _window.FindChild("ToggleGroup/ToggLevel").GetComponent<Toggle>();
        _toggleReward = _window.FindChild("ToggleGroup/ToggReward").GetComponent<Toggle>();

        _goldRank = _window.FindChild("GoldRank").gameObject;
        _ticketRank = _window.FindChild("TicketRank").gameObject;
        _gainGoldRank = _window.FindChild("GainGoldRank").gameObject;
        _barbetteRank = _window.FindChild("BarbetteRank").gameObject;
        _levelRank = _window.FindChild("LevelRank").gameObject;
        _rewardRank = _window.FindChild("RewardRank").gameObject;
    }
    protected override void onShow()
    {
        base.onShow();
        if (!_bInit)
        {
            _bInit = true;
            if (data != null)
            {
                // The cast throws if data holds a type other than the enum or its underlying
                // integer.
                defaltRankType = (QWData.MULTIPLE_RANK_TYPE)data;
            }
            // _toggleList, created with the window, is emptied before the toggles are added.
            _toggleList.Clear();

            // The call order fixes the order of _toggleList, which decides the fallback: barbette
            // is tried first, then gold, ticket, daily gain, level and reward.
            SetSwitchAndPosition(_toggleBarbette, _barbetteRank, SwitchDefine.RANK_BARBETTE_TOGGLE,
                QWData.MULTIPLE_RANK_TYPE.TYPE_BARBETTE_RANK);
            SetSwitchAndPosition(_toggleGold, _goldRank, SwitchDefine.RANK_GOLD_TOGGLE,
                QWData.MULTIPLE_RANK_TYPE.TYPE_GOLD_RANK);
            SetSwitchAndPosition(_toggleTicket, _ticketRank, SwitchDefine.RANK_TICKET_TOGGLE,
                QWData.MULTIPLE_RANK_TYPE.TYPE_TICKET_RANK);
            SetSwitchAndPosition(_toggleGainGold, _gainGoldRank, SwitchDefine.RANK_DAILY_TOGGLE,
                QWData.MULTIPLE_RANK_TYPE.TYPE_GAIN_RANK);
            SetSwitchAndPosition(_toggleLevel, _levelRank, SwitchDefine.RANK_LEVEL_TOGGLE, 
                QWData.MULTIPLE_RANK_TYPE.TYPE_LEVEL_RANK);
            SetSwitchAndPosition(_toggleReward, _rewardRank, SwitchDefine.OFFER_ORDER, 
                QWData.MULTIPLE_RANK_TYPE.TYPE_REWARD_RANK);

            SetDefaltRankType();
        }
    }

    /// <summary>
    /// Every toggle goes into _toggleList and every panel gets its component, even when the switch
    /// hides the toggle; only visible toggles can match the requested type.
    /// </summary>
    private void SetSwitchAndPosition(Toggle toggle, GameObject go, SwitchDefine flag, QWData.MULTIPLE_RANK_TYPE rankType)
    {
        bool bSwitch = QWData.DataModule<QWData.DataSwitch>.instance.SwitchFlag(flag);
        toggle.gameObject.SetActive(bSwitch);
        _toggleList.Add(toggle);
        AddComponents(go, rankType);
        if (bSwitch)
        {
            if (rankType == defaltRankType)
            {
                toggle.isOn = true;
                _bSeletedType = true;
            }
        }
        
    }

    private void AddComponents(GameObject go, QWData.MULTIPLE_RANK_TYPE type)
    {
        MultipleRankPanel multiRank = null;
        multiRank = go.AddComponent<MultipleRankPanel>();
        if (multiRank != null)
        {
            multiRank.RankType = type;
        }
    }

    /// <summary>
    /// Scans _toggleList in order and stops at the first toggle that is active and enabled, turning
    /// it on only when no toggle matched the requested type. Example: barbette is switched off,
    /// gold is on, and ticket is requested but switched off. Barbette is skipped and gold is turned
    /// on.
    /// </summary>
    private void SetDefaltRankType()
    {
        int nCount = _toggleList.Count;
        for (int i = 0; i < nCount; ++i)
        {
            if (_toggleList[i].isActiveAndEnabled)
            {
                if (_bSeletedType == false)
                {
                    _toggleList[i].isOn = true;
                }
                return;
            }
        }
    }
}
