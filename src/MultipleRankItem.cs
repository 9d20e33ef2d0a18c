/*
 * Renders one row of the multiple rank table and opens a user info panel when clicked. The table
 * hands the row its entry through init, draws it with show and releases it with clear. Between
 * clear and the next init, show and the click handler do nothing. show picks a rank number or
 * medal, the head image, name and VIP level. Depending on the rank type, it then shows either a
 * money-formatted score or a level text.
 */
using System;
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;

public class MultipleRankItem : UITableItemBase
{
	private QWText _rankTxt;

	private Image _rankIcon;

	private Image _head;

	private GameObject _headIsVerify;

	private QWText _vipTxt;

	private QWText _nameTxt;

	private QWText _scoreTxt;

	private Image _scoreIcon;

	private QWText _levelTxt;

	private QWButton _itemBtn;

	private QWData.MultipleRankCellInfo _rankData;

	private void Awake()
	{
		this._rankTxt = base.transform.FindChild("RankText").GetComponent<QWText>();
		this._head = base.transform.FindChild("Head/Mask/Head").GetComponent<Image>();
		this._headIsVerify = base.transform.FindChild("Head/Mask/IsVerify").gameObject;
		this._vipTxt = base.transform.FindChild("Vip/VipLV").GetComponent<QWText>();
		this._nameTxt = base.transform.FindChild("Name").GetComponent<QWText>();
		this._rankIcon = base.transform.FindChild("RankIcon").GetComponent<Image>();
		this._itemBtn = base.transform.GetComponent<QWButton>();
		this._itemBtn.onClickFunc = new Action(this.ShowUserInfo);
		this._scoreTxt = base.transform.FindChild("Score").GetComponent<QWText>();
		this._scoreIcon = base.transform.FindChild("Score/GoldIcon").GetComponent<Image>();
		this._levelTxt = base.transform.FindChild("Level").GetComponent<QWText>();
	}

	private void ShowUserInfo()
	{
		if (this._rankData == null)
		{
			return;
		}
		UserInfo userInfo = new UserInfo();
		// The entry's uin, name, VIP level, head name and signature are copied into a fresh
		// UserInfo for the panel; uin and VIP are cast to uint.
		userInfo.uin = (uint)this._rankData.uin;
		userInfo.nick = this._rankData.name;
		userInfo.vip = (uint)this._rankData.vipLevel;
		userInfo.pic = this._rankData.headName;
		userInfo.signature = this._rankData.signature;
		WindowManager.AddSubWindow<UserInfoPanel>(true, true, userInfo);
	}

	public override void show()
	{
		if (this._rankData != null)
		{
			this._rankTxt.text = this._rankData.rank.ToString();
			// Ranks up to 3 show a medal sprite named from the rank, so rank 2 gives
			// Image_Medal02; higher ranks show the number text instead.
			if (this._rankData.rank > 3)
			{
				this._rankTxt.gameObject.SetActive(true);
				this._rankIcon.gameObject.SetActive(false);
			}
			else
			{
				ImageEx.setPic(this._rankIcon, "Atlas/Common/Common2", "Image_Medal0" + this._rankData.rank);
				this._rankTxt.gameObject.SetActive(false);
				this._rankIcon.gameObject.SetActive(true);
			}
			this.setHead(this._rankData);
			this._vipTxt.text = this._rankData.vipLevel.ToString();
			this._nameTxt.text = this._rankData.name;
			this._scoreTxt.text = GlobalTool.formateMoney(this._rankData.score, GlobalTool.FormateMoneyType.TypeWestern);
			// Both texts are filled on every call and one is hidden below; the level text formats
			// the score with the template under key 150190.
			this._levelTxt.text = string.Format(LanguageManager.getValue(150190), this._rankData.score);
			this.SetScoreIcon();
			if (this._rankData.rankType == QWData.MULTIPLE_RANK_TYPE.TYPE_LEVEL_RANK)
			{
				this._levelTxt.gameObject.SetActive(true);
				this._scoreTxt.gameObject.SetActive(false);
			}
			else
			{
				this._levelTxt.gameObject.SetActive(false);
				this._scoreTxt.gameObject.SetActive(true);
			}
		}
	}

	private void SetScoreIcon()
	{
		QWData.MULTIPLE_RANK_TYPE rankType = this._rankData.rankType;
		// TYPE_LEVEL_RANK has no case and keeps its old sprite; the icon sits under Score, which
		// show hides for level ranks.
		switch (rankType)
		{
		case QWData.MULTIPLE_RANK_TYPE.TYPE_GOLD_RANK:
			ImageEx.setPic(this._scoreIcon, "Atlas/Common/Common2", "Icon_Gold");
			break;
		case QWData.MULTIPLE_RANK_TYPE.TYPE_TICKET_RANK:
			ImageEx.setPic(this._scoreIcon, "Atlas/Common/Common2", "Icon_Lottery");
			break;
		case QWData.MULTIPLE_RANK_TYPE.TYPE_GAIN_RANK:
			ImageEx.setPic(this._scoreIcon, "Atlas/Common/Common2", "Icon_Gold");
			break;
		case QWData.MULTIPLE_RANK_TYPE.TYPE_BARBETTE_RANK:
			ImageEx.setPic(this._scoreIcon, "Atlas/Common/Common2", "Icon_Crystal");
			break;
		}
	}

	public override void init(object data)
	{
		// A data object of any other type yields null through as, which makes show draw nothing.
		this._rankData = (data as QWData.MultipleRankCellInfo);
	}

	public override void clear()
	{
		this._rankData = null;
	}

	private void setHead(QWData.MultipleRankCellInfo rankData)
	{
		bool flag;
		if (rankData.uin == DataModule<DataUser>.instance.uin)
		{
			flag = AccountManger.instance.isVerify;
		}
		else
		{
			flag = false;
		}
		this._headIsVerify.SetActive(flag);
		string text;
		if (flag)
		{
			text = DataModule<DataUser>.instance.pic;
		}
		else
		{
			text = rankData.headName;
		}
		if (text.Contains("http"))
		{
			ImageEx.SetCdnImage(this._head, text, true, true);
		}
		else if (text.Contains("file://"))
		{
			ImageEx.SetCdnImage(this._head, text, true, true);
		}
		else if (!ImageEx.setPic(this._head, "Atlas/AccountInfo/AccountInfo", text))
		{
			ImageEx.setPic(this._head, "Atlas/AccountInfo/AccountInfo", LanguageManager.getValue(130142));
		}
	}
}
