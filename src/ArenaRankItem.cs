/*
 * Draws one leaderboard row from a NewRankInfoVip entry: position, player nick, score and a VIP
 * marker. The table calls init and then show, and clear drops the entry when the row is reused.
 * show does nothing while no entry is held, including when init got another type.
 */
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;
using ValbeRo;

public class ArenaRankItem : UITableItemBase 
{
    private Text _rankTxt;
    private Image _rankIcon;
    private Text _nameTxt;
    private Text _scoreTxt;
    private GameObject _goVip;

    private FishStructs.NewRankInfoVip _rankData;




    protected override void onAwake()
    {
        _rankTxt = transform.Find("Rank").GetComponent<Text>();
        _rankIcon = transform.Find("RankIcon").GetComponent<Image>();
        _goVip = transform.Find("VipIcon").gameObject;
        _nameTxt = transform.Find("Name").GetComponent<Text>();
        _scoreTxt = transform.Find("Score").GetComponent<Text>();
    }


    public override void show()
    {
        if (_rankData == null)
            return;

        _rankTxt.text = _rankData.rank.ToString();
        // Ranks above 3 show as plain text. Other ranks swap the text for a medal sprite whose
        // name ends in the rank, so rank 2 loads Image_Medal02.
        if (_rankData.rank > 3)
        {
            _rankIcon.gameObject.SetActive(false);

            _rankTxt.gameObject.SetActive(true);
        }
        else
        {
            ImageEx.setPic(_rankIcon, "Atlas/Common/Common2", "Image_Medal0" + _rankData.rank);
            _rankIcon.gameObject.SetActive(true);

            _rankTxt.gameObject.SetActive(false);
        }


        _nameTxt.text = _rankData.nick;
        // Any vip value above 0 shows the same icon; the level itself is not displayed.
        if(_rankData.vip > 0)
        {
            _goVip.SetActive(true);
        }
        else
        {
            _goVip.SetActive(false);
        }

        _scoreTxt.text = _rankData.score.ToString();
    }


    public override void init(object data)
    {
        _rankData = data as FishStructs.NewRankInfoVip;
    }


    public override void clear()
    {
        _rankData = null;
    }
}
