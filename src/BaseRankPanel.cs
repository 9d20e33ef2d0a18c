/*
 * Shared base for the leaderboard panels. On awake it looks up the own-rank text and the row
 * table, then InitRankView fills both from a RankDataModel that subclasses supply.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using ValbeRo;

public class BaseRankPanel : QWMonoBehaviour 
{
	protected QWText _txtMyRank;
	protected UITable _tableList;

	protected QWData.RankDataModel _rankDataModel;

	protected override void onAwake () 
	{
		base.onAwake ();
		_txtMyRank = _transform.Find("Text").GetComponent<QWText>();
		_tableList = _transform.Find ("TableList/Viewport/Content").GetComponent<UITable> ();
		_tableList.SetItemPrefab("UIItem/RankItem","RankItemCell");
	}

	/// <summary>
	/// Does nothing when the model is null or has no data, so the previous text and rows stay on
	/// screen.
	/// </summary>
	protected void InitRankView(QWData.RankDataModel model)
	{
		if (null != model)
		{
			if(model.HasData())
			{
				// MyRank 5 shows the localized prefix followed by 5; zero or below shows a second
				// localized string instead of a number.
				if(model.MyRank>0)
				{
					_txtMyRank.text=string.Format("{0}{1}",LanguageManager.getValue(121038),model.MyRank);
				}
				else
				{
					_txtMyRank.text=string.Format("{0}{1}",LanguageManager.getValue(121038),LanguageManager.getValue(130171));
				}
				_tableList.ShowTable(model.RankDataCellList.ToArray());
			}
		}
	}
}
