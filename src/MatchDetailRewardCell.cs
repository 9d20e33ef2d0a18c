/*
 * Table row for the reward list: init keeps the row's MatchDetailRewardData, and show copies its
 * rank text and reward text into the two labels found in onAwake.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;

public class MatchDetailRewardCell : UITableItemBase
{
    private Text rank;
    private Text reward;

    private MatchDetailRewardData rewardData;
    
    protected override void onAwake()
    {
        base.onAwake();
        rank = UITools.findChild<Text>(_transform, "RankLabel");
        reward = UITools.findChild<Text>(_transform, "Reward/Score");
    }

    public override void init(object data)
    {
        rewardData = data as MatchDetailRewardData;
    }

    public override void show()
    {
        // Needs init first; an argument that is not MatchDetailRewardData leaves rewardData null.
        reward.text = rewardData.reward;
        rank.text = rewardData.rankText;
    }

    public override void clear()
    {

    }
}
