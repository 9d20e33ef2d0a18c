/*
 * Reward tab: onShow fetches the reward list for the current room, keyed by its id as a string,
 * stores it through addMatchDetailRankData and fills the table with the items that call returns.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;

public class MatchDetailWindowReward : MatchDetailWindow
{
    private UITable tableView;

    protected override void onAwake()
    {
        base.onAwake();
        tableView = UITools.findChild<UITable>(_transform, "TableList/Viewport/Content");
        tableView.SetItemPrefab("UIItem/MatchDetailRewardCell", "MatchDetailRewardCell");
    }

    protected override void onShow()
    {
        base.onShow();

        MatchRoomData roomData = DataModule<DataMatchDetail>.instance.roomData;
        ManagerBase<RewardManager, IRewardManager>.instance.getRewardList(roomData.roomId.ToString(), x =>
        {
            var items = DataModule<DataMatchDetail>.instance.addMatchDetailRankData(x);
            // A null result leaves the table untouched.
            if (items != null)
            {
                tableView.ShowTable(items.ToArray());
            }
        });
    }
}
