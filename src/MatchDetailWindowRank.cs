/*
 * Shows the final ranking of a match. When the room is finished or pending, onShow hides the
 * notice, requests the ranking and fetches the reward list. The rewards go into DataMatchDetail,
 * and a recvMatchDetailReward event tells the rank rows to refresh. The ranking itself arrives
 * through the recvMatchDetailRank event registered in onAwake.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;

public class MatchDetailWindowRank : MatchDetailWindow
{
    private UITable tableView;
    private GameObject noticeLabel;

    protected override void onAwake()
    {
        base.onAwake();
        noticeLabel = _transform.FindChild("noticeLabel").gameObject;
        tableView = UITools.findChild<UITable>(_transform, "TableList/Viewport/Content");
        tableView.SetItemPrefab("UIItem/MatchDetailRankCell", "MatchDetailRankCell");
        register(Event_Hall.recvMatchDetailRank, onRecvRank);
    }

    protected override void onShow()
    {
        base.onShow();

        if (_roomData != null)
        {
            if (_roomData.status == MATCH_STATUS.FINISH || _roomData.status == MATCH_STATUS.PEND_ING)
            {
                noticeLabel.SetActive(false);
                MatchDetailManager.instance.reqRank();
                RewardManager.instance.getRewardList(_roomData.roomId.ToString(), x =>
                {
                    DataModule<DataMatchDetail>.instance.addMatchDetailRankData(x);
                    EventSystem.sendEvent(Event_Hall.recvMatchDetailReward);
                });
            }
        }
    }

    private void onRecvRank(int id, object param)
    {
        MatchRankData data = DataModule<DataMatchDetail>.instance.rankData;
        // The notice shows only for a received but empty list; missing data keeps it hidden.
        noticeLabel.SetActive(data != null && data.rankList.Count == 0);

        if (data != null)
        {
            // Sorts the shared list in place in ascending order, so ranks 3, 1, 2 become 1, 2, 3.
            data.rankList.Sort((x, y) => x.rank.CompareTo(y.rank));
            tableView.ShowTable(data.rankList.ToArray());
        }
    }
}
