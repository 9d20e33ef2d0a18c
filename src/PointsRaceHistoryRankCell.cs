/*
 * One row of the history rank table: the table passes the row's data to init, then calls show to
 * fill the rank, name, score and prize, and clear drops the data reference.
 */
using UnityEngine;
using UnityEngine.UI;
using QWData;
using ValbeRo;

public class PointsRaceHistoryRankCell : UITableItemBase
{
    private Image _rankSprite;
    private Text _rankLabel;
    private Text _priceLabel;
    private Text _nameLabel;
    private Text _scoreLabel;
    private PointsRaceRankCellData _rankData;

    protected override void onAwake()
    {
        // The child names must match the prefab, since GetComponent is called directly on what
        // FindChild returns.
        _rankSprite = transform.FindChild("RankIcon").GetComponent<Image>();
        _rankLabel = transform.FindChild("RankLabel").GetComponent<Text>();
        _nameLabel = transform.FindChild("Name").GetComponent<Text>();
        _scoreLabel = transform.FindChild("Score").GetComponent<Text>();
        _priceLabel = transform.FindChild("Prize").GetComponent<Text>();
    }

    public override void show()
    {
        // Ranks of 3 or less show a medal sprite instead of a number; for example, rank 2 loads
        // Image_Medal02 from the Common2 atlas and hides the number label.
        if (_rankData.rank <=3)
        {
            ImageEx.setPic(_rankSprite, "Atlas/Common/Common2", "Image_Medal0" + _rankData.rank);
            _rankLabel.gameObject.SetActive(false);
            _rankSprite.gameObject.SetActive(true);
        }
        else
        {
            _rankSprite.gameObject.SetActive(false);
            _rankLabel.gameObject.SetActive(true);
            _rankLabel.text = _rankData.rank.ToString();

        }
        _nameLabel.text = _rankData.userName;
        _scoreLabel.text = _rankData.score.ToString();
        _priceLabel.text = _rankData.priceName;

    }

    public override void clear()
    {
        _rankData = null;
    }

    public override void init(object data)
    {
        // show expects a PointsRaceRankCellData here; any other type leaves the field null.
        _rankData = data as PointsRaceRankCellData;
    }
}
