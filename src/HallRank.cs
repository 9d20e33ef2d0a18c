/*
 * Drives a hall rank button that previews the top gold rank entries. While enabled, it asks the
 * rank manager for the gold rank every five seconds. Results arrive through the rank info event
 * and fill the preview, and polling stops once a non-empty list arrives. Clicking the button opens
 * the full rank window.
 */
using System;
using FishStructs;
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;


public class HallRank : QWMonoBehaviour
{
	private QWButton _btnRank;

	private GameObject _rank;

	private GameObject _noDataNotice;

	private void Awake()
	{
		this._btnRank = base.transform.GetComponent<QWButton>();
		this._btnRank.onClickFunc = new Action(this.openMultipleRankWindow);
		this._rank = base.transform.FindChild("Rank").gameObject;
		this._noDataNotice = base.transform.FindChild("NoDataLabel").gameObject;
		this._noDataNotice.SetActive(true);
		this._rank.SetActive(false);
		this.register(Event_UI.OnRecvWealthRankInfo, new onEventFunc(this.OnRecvRankData));
	}

	private void Start()
	{
		// Runs after Awake and OnEnable, so hiding the object here fires OnDisable and cancels the
		// polling that was already scheduled.
		base.gameObject.SetActive(DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.RANK_BUTTON, false));
	}

	private void OnEnable()
	{
		base.InvokeRepeating("ReqRankData", 0f, 5f);
	}

	/// <summary>
	/// InvokeRepeating and CancelInvoke call this method only by name, so its name must stay equal
	/// to those strings.
	/// </summary>
	[Beebyte.Obfuscator.SkipRename]
	private void ReqRankData()
	{
		MonoManagerBase<MultipleRankManager, IMultipleRankManager>.instance.ReqWealthRank(MULTIPLE_RANK_TYPE.TYPE_GOLD_RANK);
	}

	private void OnDisable()
	{
		base.CancelInvoke("ReqRankData");
	}

	private void OnRecvRankData(int id, object param)
	{
		QWData.WealthRankData wealthRankData = (QWData.WealthRankData)param;
		if (wealthRankData.type != QWData.MULTIPLE_RANK_TYPE.TYPE_GOLD_RANK)
		{
			return;
		}
		// An empty list leaves the no-data label showing and polling running, so another request
		// goes out five seconds later.
		if (wealthRankData.rankInfoList.Count > 0)
		{
			base.CancelInvoke("ReqRankData");
			int count = wealthRankData.rankInfoList.Count;
			this._rank.SetActive(true);
			this._noDataNotice.SetActive(false);
			for (int i = 0; i < count; i++)
			{
				// Only the first three entries are drawn, into children Rank0 to Rank2; for
				// example, a list of ten fills Rank0, Rank1 and Rank2.
				if (i <= 2)
				{
					GameObject gameObject = this._rank.transform.FindChild("Rank" + i).gameObject;
					HallRankCell hallRankCell = gameObject.GetComponent<HallRankCell>();
					if (hallRankCell == null)
					{
						hallRankCell = gameObject.AddComponent<HallRankCell>();
					}
					hallRankCell.InitData(wealthRankData.rankInfoList[i]);
					gameObject.SetActive(true);
				}
			}
		}
	}

	private void openMultipleRankWindow()
	{
		WindowManager.CreateWindow<MultipleRankWindow>(false, true, true, 21);
	}
}
