/*
 * Ticket leaderboard panel: it renders a cached model if that model has data, otherwise it
 * requests ticket ranks and redraws when the ticket rank notify arrives.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using ValbeRo;

public class TicketRankPanel : BaseRankPanel 
{
    void Start () 
    {
        if( null != _rankDataModel && _rankDataModel.HasData() )
        {
            InitRankView(_rankDataModel);
        }
        else
        {
            DaldaDor.ReqTicketRankRequest req = new DaldaDor.ReqTicketRankRequest();
            req.Request();
            // Unlike the coin panel, the listener is registered only on the request branch and
            // after sending, so the cached branch gets no later updates.
            register(Event_UI.recvTicketRankGottenNotify, TicketRankGottenNotify);
        }
    }

    /// <summary>
    /// 手里卷排行榜事件
    /// </summary>
    void TicketRankGottenNotify( int nEvent, object param)
    {
        _rankDataModel = (QWData.RankDataModel)param;
        InitRankView(_rankDataModel);
    }
}
