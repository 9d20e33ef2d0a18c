/*
 * Displays one row of an arena reward table: the rank or rank span a reward covers, plus the
 * reward's icon and amount. The table calls init with a RewardData and then show to draw it, and
 * calls clear to drop the data when the row is reused. onAwake must have cached the three child
 * widgets before show runs.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using ValbeRo;



public class ArenaDetailRuleCell : UITableItemBase
{
    private Text _rankTxt;
    private Image _icon;
    private Text _rewardTxt;
    private RewardData _rewardData;

    protected override void onAwake()
    {
        base.onAwake();

        _rankTxt = base.transform.Find("rank").GetComponent<Text>();
        _icon = base.transform.Find("Icon").GetComponent<Image>();
        _rewardTxt = base.transform.Find("reward").GetComponent<Text>();
    }


    public override void show()
    {
        if(_rewardData != null)
        {

            // rank must hold at least two bounds. Equal bounds such as {5,5} print one rank, and a
            // second bound of -1 uses a text with no numbers. Any other pair, such as {4,10},
            // fills both placeholders with 4 and 10.
            if (_rewardData.rank[0] == _rewardData.rank[1])
            {
                _rankTxt.text = string.Format(LanguageManager.getValue(130097), _rewardData.rank[0]);
            }
            else
            {
                if (_rewardData.rank[1] == -1)
                {
                    _rankTxt.text = LanguageManager.getValue(130098);
                }
                else
                {
                    _rankTxt.text = string.Format(LanguageManager.getValue(130099), _rewardData.rank[0], _rewardData.rank[1]);
                }               
            }


            // Only the first positive amount is shown, checked as ticket, then gold, then diamond.
            // If none is positive, icon and text stay as they were.
            if(_rewardData.ticket > 0)
            {
                ImageEx.setPic(_icon, "Atlas/UI_Effect/Streamer", "Icon_Lottery");
                _rewardTxt.text = _rewardData.ticket.ToString();
            }
            else if(_rewardData.gold > 0)
            {
                ImageEx.setPic(_icon, "Atlas/UI_Effect/Streamer", "Icon_Gold");
                _rewardTxt.text = _rewardData.gold.ToString();
            }
            else if(_rewardData.diamond > 0)
            {
                ImageEx.setPic(_icon, "Atlas/UI_Effect/Streamer", "Icon_Diamond");
                _rewardTxt.text = _rewardData.diamond.ToString();
            }
        }
    }

    public override void init(object data)
    {
        _rewardData = data as RewardData;
    }

    public override void clear()
    {
        _rewardData = null;
    }
}
