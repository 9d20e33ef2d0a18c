/*
 * Lets the user pick one of six system head pictures. Showing the window copies the user's current
 * picture name into AccountManger's TempHeadName and turns on the matching toggle. Confirming
 * compares TempHeadName with the current picture and then shows a message, closes, or asks
 * AccountManger to update the head. The window releases itself when the account-info update event
 * arrives.
 */
using QWData;
using ValbeRo;
using System;
using UnityEngine;
using UnityEngine.UI;

public class SystemHeadSelectPanel : WindowBase
{
	private Toggle _toggHead1;

	private Toggle _toggHead2;

	private Toggle _toggHead3;

	private Toggle _toggHead4;

	private Toggle _toggHead5;

	private Toggle _toggHead6;

	protected override void onAwake()
	{
		base.onAwake();
		this._toggHead1 = UITools.findChild<Toggle>(this._window, "headGroud/head1", false);
		this._toggHead2 = UITools.findChild<Toggle>(this._window, "headGroud/head2", false);
		this._toggHead3 = UITools.findChild<Toggle>(this._window, "headGroud/head3", false);
		this._toggHead4 = UITools.findChild<Toggle>(this._window, "headGroud/head4", false);
		this._toggHead5 = UITools.findChild<Toggle>(this._window, "headGroud/head5", false);
		this._toggHead6 = UITools.findChild<Toggle>(this._window, "headGroud/head6", false);
		QWButton.initButton(this._window.transform, "btnConfirm", new Action(this.changeHead), true);
		// RecvUpdate does not look at its parameter, so any recvUpdateAccountInfo event releases
		// the window, not only one caused by this window's request.
		this.register(Event_Commen.recvUpdateAccountInfo, new onEventFunc(this.RecvUpdate));
	}

	private void RecvUpdate(int id, object param)
	{
		this.Release();
	}

	protected override void onShow()
	{
		base.onShow();
		this.SelHead();
	}

	private void SelHead()
	{
		ManagerBase<AccountManger, IAccountManger>.instance.TempHeadName = DataModule<DataUser>.instance.pic;
		// Only exact matches to the six fixed names select their own toggle. Any other value,
		// including an empty one, falls back to toggle 1, while TempHeadName keeps the unmatched
		// value.
		if (DataModule<DataUser>.instance.pic.Equals("头像1"))
		{
			this._toggHead1.isOn = true;
		}
		else if (DataModule<DataUser>.instance.pic.Equals("头像2"))
		{
			this._toggHead2.isOn = true;
		}
		else if (DataModule<DataUser>.instance.pic.Equals("头像3"))
		{
			this._toggHead3.isOn = true;
		}
		else if (DataModule<DataUser>.instance.pic.Equals("头像4"))
		{
			this._toggHead4.isOn = true;
		}
		else if (DataModule<DataUser>.instance.pic.Equals("头像5"))
		{
			this._toggHead5.isOn = true;
		}
		else if (DataModule<DataUser>.instance.pic.Equals("头像6"))
		{
			this._toggHead6.isOn = true;
		}
		else
		{
			this._toggHead1.isOn = true;
		}
	}

	private void changeHead()
	{
		// An empty selection shows a message. An unchanged selection closes without a request.
		// Otherwise the update is sent with UpdateHead and an empty extra string, and the window
		// closes later through RecvUpdate.
		if (StringTools.IsNullOrEmpty(ManagerBase<AccountManger, IAccountManger>.instance.TempHeadName))
		{
			MessageNotify.instance.showMessageNotify(LanguageManager.getValue(171030032), null);
		}
		else if (ManagerBase<AccountManger, IAccountManger>.instance.TempHeadName.Equals(DataModule<DataUser>.instance.pic))
		{
			this.clickClose();
		}
		else
		{
			ManagerBase<AccountManger, IAccountManger>.instance.UpdateUserInfo(ManagerBase<AccountManger, IAccountManger>.instance.TempHeadName, UserInfoUpdateOperateCodeType.UpdateHead, string.Empty);
		}
	}
}
