/*
 * Leaderboard window with three tabs: coin, ticket and reward. On awake it finds the tab toggles
 * and the three rank containers, and it makes sure each container carries its panel script. Each
 * time the window is shown, it turns on the toggle that matches DefaultSelectedType. It also
 * listens for the reward rule click event and opens the rule panel in response.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using ValbeRo;

public class RankWindow : WindowBase
{
    /// <summary>
    /// Each member maps to one toggle in SwitchSelectedRank.
    /// </summary>
    public enum SelectedRankType
    {
        RankTypeCoin,//金币排行
        TicketTypeCoin,//手里红卷排行
        RewardTypeCoin,//厅兑奖排行
    }

    private Toggle _toggCoin;
    private Toggle _toggTicket;
    private Toggle _toggReward;
    private GameObject _goCoinRank;
    private GameObject _goTicketRank;
    private GameObject _goRewardRank;
    private GameObject _goRewardPanel;
    /// <summary>
    /// Nothing in this class assigns it besides the setter, so it starts as RankTypeCoin, the
    /// enum's zero value.
    /// </summary>
    private SelectedRankType _defaultSelectedType;

    protected override void onAwake () 
	{
        _toggCoin   = UITools.findChild<Toggle>(_window, "ToggleGroup/ToggCoin",false);
        _toggTicket = UITools.findChild<Toggle>(_window, "ToggleGroup/ToggTicket", false);
       _toggReward = UITools.findChild<Toggle>(_window, "ToggleGroup/ToggReward", false);

        _goCoinRank = _window.Find("CoinRank").gameObject;
        _goTicketRank = _window.Find("TicketRank").gameObject;
        _goRewardRank = _window.Find("RewardRank").gameObject;
        // Found under _transform rather than _window, unlike the tab toggles and rank containers.
        _goRewardPanel = _transform.Find("RewardPanel").gameObject;

        // Must run after the containers are found, because it adds components to them.
        InitSubViewScript();

    }

    protected override void onStart()
    {
        base.onStart();

        // The handler only activates the rule panel; RewardPanel hides it again through its close
        // button.
        register(Event_UI.recvRewardRuleClick, RewardRuleClick);
    }

    /// <summary>
    /// 子窗口挂脚本
    /// </summary>
    private void InitSubViewScript()
    {
        CoinRankPanel coinView;
        TicketRankPanel ticketView;
        RewardRankPanel rewardView;

        // Each panel script is added only when missing, so a script already on the object is kept
        // rather than duplicated.
        if ( ( coinView = _goCoinRank.GetComponent<CoinRankPanel>() ) == null )
        {
            _goCoinRank.AddComponent<CoinRankPanel>();
        }
        if((ticketView = _goTicketRank.GetComponent<TicketRankPanel>()) == null)
        {
            _goTicketRank.AddComponent<TicketRankPanel>();
        }

        if((rewardView = _goRewardRank.GetComponent<RewardRankPanel>()) == null)
        {
            _goRewardRank.AddComponent<RewardRankPanel>();
        }
    }


    /// <summary>
    /// Write-only. Set it before the window is shown, because onShow reads it.
    /// </summary>
    public SelectedRankType DefaultSelectedType
    {
        set { _defaultSelectedType = value; }
    }

    private void SwitchSelectedRank()
    {
        SelectedRankType selectedType = _defaultSelectedType;
        // An undefined value falls back to the coin toggle, the same as RankTypeCoin.
        switch( selectedType )
        {
            case SelectedRankType.RankTypeCoin:
                _toggCoin.isOn = true;
                break;
            case SelectedRankType.TicketTypeCoin:
                _toggTicket.isOn = true;
                break;
            case SelectedRankType.RewardTypeCoin:
                _toggReward.isOn = true;
                break;
            default:
                _toggCoin.isOn = true;
                break;
        }
    }

    protected override void onShow()
    {
        base.onShow();
        // Runs on every show, so reopening the window turns the default tab's toggle back on.
        this.SwitchSelectedRank();     
    }

    /// <summary>
    /// 窗口规则按钮点击事件
    /// </summary>
    /// <param name="id"></param>
    /// <param name="param"></param>
    void RewardRuleClick(int id, object param)
    {
        _goRewardPanel.SetActive(true);
    }
}
