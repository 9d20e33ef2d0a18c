/*
 * Table row for one ranking entry. show draws the row from the MatchRankItem given to init, and
 * the reward column comes from DataMatchDetail by rank. Because the reward list may arrive after
 * the row is shown, the row listens for recvMatchDetailReward and then rewrites the reward text
 * and its backdrop.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;

public class MatchDeatilRankCell : UITableItemBase
{
    /// <summary>
    /// Optional backdrop; when it is unset, the reward's visibility is not toggled.
    /// </summary>
    public GameObject rewardBg = null;

    private MatchRankItem rankItem;
    private Image bg;
    private Text rank;
    private Image medal;
    private Text thename;
    private Text score;
    private Text reward;
    private GameObject vip;
    private GameObject effect;

    protected override void onAwake()
    {
        base.onAwake();
        bg = UITools.findChild<Image>(_transform, "back");
        medal = UITools.findChild<Image>(_transform, "Medal");
        rank = UITools.findChild<Text>(_transform, "Rank");
        thename = UITools.findChild<Text>(_transform, "Name");
        score = UITools.findChild<Text>(_transform, "Score");
        reward = UITools.findChild<Text>(_transform, "reward");
        reward.text = string.Empty;
        vip = _transform.FindChild("Vip").gameObject;
        effect = _transform.FindChild("star01").gameObject;
        register(Event_Hall.recvMatchDetailReward, onRecvReward);
    }

    public override void init(object data)
    {
        rankItem = data as MatchRankItem;
    }

    public override void show()
    {
        // The player's own row uses the red background variant.
        ImageEx.setPic(bg, "Atlas/Common/Common2", rankItem.isSelf ? "Windows_Rank01_Red" : "Windows_Rank01");
        // Ranks 1 to 3 show a medal sprite instead of the number, so rank 2 loads Image_Medal02;
        // higher ranks show only the number.
        if (rankItem.rank > 3)
        {
            medal.gameObject.SetActive(false);
        }
        else
        {
            ImageEx.setPic(medal, "Atlas/Common/Common2", string.Format("Image_Medal0{0}", rankItem.rank));
            medal.gameObject.SetActive(true);
        }

        rank.text = string.Format("{0}", rankItem.rank);
        rank.gameObject.SetActive(rankItem.rank > 3);
        thename.text = rankItem.nick;
        score.text = string.Format("{0}", rankItem.score);
        reward.text = getReward();

        // Must follow the reward text so that the backdrop matches it.
        SetRewardBg();

        vip.SetActive(rankItem.vip > 0);
        // The star effect marks only the player's own row.
        effect.SetActive(rankItem.isSelf);
    }

    public override void clear()
    {

    }

    private void onRecvReward(int id, object param)
    {
        reward.text = getReward();
        SetRewardBg();
    }

    private void SetRewardBg()
    {
        if (rewardBg != null)
        {
            // The backdrop shows only when a reward string exists for this rank.
            if (string.IsNullOrEmpty(reward.text))
            {
                rewardBg.SetActive(false);
            }
            else
            {
                rewardBg.SetActive(true);
            }
        }
    }

    private string getReward()
    {
        return DataModule<DataMatchDetail>.instance.getReward(rankItem.rank);
    }
}

namespace QWData
{
    /// <summary>
    /// Plain holder for two string fields.
    /// </summary>
    public class MessageBoardDes
    {
        public string costDiamond;
        public string leftTime;
    }
}
