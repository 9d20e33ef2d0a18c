/*
 * Shows the reward ticket ranking, using cached rank data when there is some and otherwise
 * requesting it from the server. The reply arrives as a UI event whose parameter becomes the new
 * cached model and redraws the panel. The rule button only raises an event.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardRankPanel : BaseRankPanel
{
    private QWButton _btnReward;   //奖券规则按钮

    /// <summary>
    /// 初始化UI组件
    /// </summary>
    protected override void onAwake()
    {
        base.onAwake();

        _btnReward = _transform.Find("BtnReward").GetComponent<QWButton>();
        _btnReward.onClickFunc = OnBtnRewardClick;
    }

    /// <summary>
    /// QWlib初始化完成时的回调
    /// </summary>
    protected override void onStart()
    {
        base.onStart();
        //监听奖券排行榜数据获取成功的事件
        register(Event_UI.recvRewardRankGottenNotify, RewardRankGottenNotify);

        // The listener above is registered first, so it is already in place when the reply to the
        // request below is announced.
        if(_rankDataModel != null && _rankDataModel.HasData())
        {
            //展示当前数据
            InitRankView(_rankDataModel);
            return;
        }
        //发送请求，请求排行榜数据
        var t = new DaldaDor.ReqRewardRankRequest();
        t.Request();
    }

    //收到服务器数据后的回调
    private void RewardRankGottenNotify(int nEvent, object param)
    {
        //更新缓存排行榜数据
        _rankDataModel = (QWData.RankDataModel)param;
        //刷新排行榜面板
        InitRankView(_rankDataModel);
    }

    //点击奖券规则按钮执行的回调
    private void OnBtnRewardClick()
    {
        //sendEvent Event_UI.recvRewardRuleClick 切换窗口
        ValbeRo.EventSystem.sendEvent(Event_UI.recvRewardRuleClick, null);
    }
}
