/*
 * Coin leaderboard panel: on Start it renders the cached model if it holds data, otherwise it
 * sends a coin rank request, and it redraws whenever the coin rank notify delivers a model.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using ValbeRo;

public class CoinRankPanel : BaseRankPanel
{
    protected override void onAwake()
    {
        base.onAwake();
    }

	void Start () 
    {
        // Registered before the request is sent and in both branches, so every later notify
        // refreshes the view.
        register(Event_UI.recvCoinRankGottenNotify, CoinRankGottenNotify);
		if( null != _rankDataModel && _rankDataModel.HasData() )
        {
            InitRankView(_rankDataModel);
        }
        else
        {
            DaldaDor.ReqCoinRankRequest req = new DaldaDor.ReqCoinRankRequest();
            req.Request();
        }
	}

    /// <summary>
    /// 金币排行榜事件
    /// </summary>
    void CoinRankGottenNotify( int nEvent, object param)
    {
        // The cast expects a RankDataModel, and any other payload type throws.
        _rankDataModel = (QWData.RankDataModel)param;
        InitRankView(_rankDataModel);
    }
}
