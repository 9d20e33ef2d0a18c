/// <summary>
/// Shows the phone-credit ranking. On start it registers for the ranking-received event, then draws
/// the cached rank data if the model has any, and otherwise requests the data from the server. When
/// the event fires, its parameter replaces the cached model and the panel is redrawn.
/// </summary>
public class TicketRankPanel : BaseRankPanel
{
    /// <summary>
    /// 初始化UI组件
    /// </summary>
    protected override void onAwake()
    {
        base.onAwake();
    }

    /// <summary>
    /// QWlib初始化完成时的回调
    /// </summary>
    protected override void onStart()
    {
        base.onStart();
        //监听话费排行榜数据获取成功的事件
        register(Event_UI.recvTicketRankGottenNotify, TicketRankGottenNotify);

        if (_rankDataModel != null && _rankDataModel.HasData())
        {
            //展示当前数据
            InitRankView(_rankDataModel);
            return;
        }
        //发送请求，请求排行榜数据
        var t = new DaldaDor.ReqTicketRankRequest();
        t.Request();
    }

    //收到服务器数据后的回调
    private void TicketRankGottenNotify(int nEvent, object param)
    {
        //更新缓存排行榜数据
        _rankDataModel = (QWData.RankDataModel)param;
        //刷新排行榜面板
        InitRankView(_rankDataModel);
    }
}
