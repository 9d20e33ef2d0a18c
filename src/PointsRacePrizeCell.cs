/*
 * Displays one points-race reward row. Awake caches the medal image, rank text and reward text by
 * child name. UpdateCell then shows either a medal sprite or the rank number, whichever applies,
 * and always sets the reward text.
 */
using UnityEngine;
using ValbeRo;
using UnityEngine.UI;

//积分赛奖励Cell
public class PointsRacePrizeCell : MonoBehaviour
{
	private UnityEngine.UI.Image _rankSprite;
    private Text _rankLabel;
    private Text _priceLabel;

    //初始化
    void Awake()
    {
		_rankSprite = transform.FindChild("RankSprite").GetComponent<UnityEngine.UI.Image>();
        _rankLabel = transform.FindChild("RankLabel").GetComponent<Text>();
        _priceLabel = transform.FindChild("Reward").GetComponent<Text>();
    }

    //更新cell数据
    public void UpdateCell(QWData.PointsRaceReward data)
    {
        // Any rank of 3 or less, including 0 or negatives, picks a sprite named by appending the
        // rank: rank 2 gives Image_Medal02. The rank label is hidden so only the medal shows.
        if (data.rank <= 3)
        {
            ImageEx.setPic(_rankSprite, "Atlas/Common/Common2", "Image_Medal0" + data.rank);
            _rankLabel.gameObject.SetActive(false);
            _rankSprite.gameObject.SetActive(true);
        }
        else
        {
            _rankLabel.text = data.rank.ToString();
            _rankSprite.gameObject.SetActive(false);
            _rankLabel.gameObject.SetActive(true);
        }
        _priceLabel.text = data.reward;
    }
}
