/*
 * One leaderboard row in the rank table. The table hands it a RankDataCellModel through init, show
 * writes that model into child widgets found on awake, and clear drops the model.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using ValbeRo;

public class RankItem: UITableItemBase 
{
	private Image _imgMedal;
	private QWText _txtRanking;
	private QWText _txtNick;
	private QWText _txtScore;

    QWData.RankDataCellModel _cellModel;

    protected override void onAwake()
    {
        base.onAwake();

        _imgMedal = UITools.findChild<Image>(_transform, "Medal", false);
        _txtRanking = UITools.findChild<QWText>(_transform, "TxtRanking", false);
		_txtNick = UITools.findChild<QWText>(_transform, "Nick", false);
        _txtScore = UITools.findChild<QWText>(_transform, "Score", false);
    }

    /// <summary>
    /// 清除
    /// </summary>
    public override void clear()
    {
        _cellModel = null;
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="data">Data.</param>
    public override void init(object data)
    {
        // Only stores the cell and draws nothing, so show must follow init, or it dereferences a
        // null model.
        _cellModel = (QWData.RankDataCellModel)data;
    }

    /// <summary>
    /// 显示界面
    /// </summary>
    public override void show()
    {
		_txtNick.text=_cellModel.Nick;
        // Ranks up to 3 show a medal and hide the number: rank 2 loads sprite Image_Medal02, while
        // rank 7 shows the text 7. A rank of 0 also takes the medal branch and asks for
        // Image_Medal00.
        _imgMedal.gameObject.SetActive(_cellModel.Rank <= 3);
        _txtRanking.gameObject.SetActive(_cellModel.Rank > 3);
        if (_cellModel.Rank <= 3)
            ImageEx.setPic(_imgMedal, "Atlas/Common/Common2", string.Format("Image_Medal0{0}", _cellModel.Rank));
        else
            _txtRanking.text = _cellModel.Rank.ToString();
        // The score is formatted in GlobalTool's western money style.
        _txtScore.text = GlobalTool.formateMoney(_cellModel.Score, GlobalTool.FormateMoneyType.TypeWestern);
    }
}
