/*
 * Shows one entry of the hall rank preview: a head image, a verified badge and a VIP level.
 * HallRank passes the entry in through InitData. A head-change event redraws the stored entry
 * while the cell is active in the hierarchy.
 */
using System;
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;

public class HallRankCell : QWMonoBehaviour
{
	private Image spriteHead;

	private GameObject spriteHeadIsVerify;

	private Text lbVip;

	private QWData.MultipleRankCellInfo _info;

	private void Awake()
	{
		this.spriteHead = base.transform.Find("Head/Head").GetComponent<Image>();
		this.spriteHeadIsVerify = base.transform.Find("Head/IsVerify").gameObject;
		this.lbVip = base.transform.Find("Vip/text").GetComponent<Text>();
		this.register(Event_UI.recvUserChangeHead, new onEventFunc(this.onRecvUserChangeHead));
	}

	public void InitData(QWData.MultipleRankCellInfo info)
	{
		this._info = info;
		this.setHead(info);
		this.lbVip.text = info.vipLevel.ToString();
	}

	private void setHead(QWData.MultipleRankCellInfo info)
	{
		// The verified badge and the user's own picture are used only when the entry is the local
		// user and the account is verified.
		bool flag;
		if (info.uin == DataModule<DataUser>.instance.uin)
		{
			flag = AccountManger.instance.isVerify;
		}
		else
		{
			flag = false;
		}
		this.spriteHeadIsVerify.SetActive(flag);
		string text;
		if (flag)
		{
			text = DataModule<DataUser>.instance.pic;
		}
		else
		{
			text = info.headName;
		}
		// An empty name falls back to the string under key 130142, which is also the last resort
		// when the atlas lookup fails.
		if (string.IsNullOrEmpty(text))
		{
			text = LanguageManager.getValue(130142);
		}
		if (text.Contains("http"))
		{
			ImageEx.SetCdnImage(this.spriteHead, text, true, true);
		}
		else if (text.Contains("file://"))
		{
			ImageEx.SetCdnImage(this.spriteHead, text, true, true);
		}
		else if (!ImageEx.setPic(this.spriteHead, "Atlas/AccountInfo/AccountInfo", text))
		{
			ImageEx.setPic(this.spriteHead, "Atlas/AccountInfo/AccountInfo", LanguageManager.getValue(130142));
		}
	}

	private void onRecvUserChangeHead(int id, object param)
	{
		if (this._info == null)
		{
			return;
		}
		if (!this._gameObject.activeInHierarchy)
		{
			return;
		}
		this.InitData(this._info);
	}
}
