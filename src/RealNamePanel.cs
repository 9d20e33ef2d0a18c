/*
 * Shows and submits a real-name identity check. On start it listens for the authentication-status
 * event, shows a wait window and requests the current status. InitView runs on enable and again
 * when that event arrives: it hides the wait window and fills the fields from DataRealName's data
 * according to the status. Submitting validates the input, then sends the trimmed card number and
 * name.
 */
using DG.Tweening;
using QWData;
using ValbeRo;
using DaldaDor;
using System;
using UnityEngine;
using UnityEngine.UI;

public class RealNamePanel : QWMonoBehaviour
{
	private QWButton btnSubmit;

	private InputField inputIdc;

	private InputField inputUserName;

	private Text txtVerifyInfo;

	protected override void onAwake()
	{
		base.onAwake();
		this.inputIdc = UITools.findChild<InputField>(this._transform, "InputList/identityCard", false);
		this.inputUserName = UITools.findChild<InputField>(this._transform, "InputList/userName", false);
		this.txtVerifyInfo = UITools.findChild<Text>(this._transform, "InputList/verifyStatus/StatusText", false);
		this.btnSubmit = QWButton.initButton(this._transform, "BtnSubmit", new Action(this.OnBtnSubmitClick), true);
	}

	protected override void onStart()
	{
		base.onStart();
		// The listener is in place before the status request goes out, so the reply can refresh
		// the view through OnRecvAuthenticationStatus.
		this.register(Event_UI.OnRecvAuthenticationStatus, new onEventFunc(this.OnRecvAuthenticationStatus));
		WaitWindow.instance.show(0f, false, null);
		ReqmsgBase.getNewItem<ReqIdentificationStatus>().req();
	}

	private void OnEnable()
	{
		this.InitView();
	}

	private void OnBtnSubmitClick()
	{
		if (this.ValicateParm())
		{
			ReqmsgBase.getNewItem<ReqAuthenticationStatus>().req(this.inputIdc.text.Trim(), this.inputUserName.text.Trim());
		}
	}

	/// <summary>
	/// Checks run in order, and the first failure shows its message and returns false: the card
	/// field must be non-empty, the name must have at least two characters, and the name must pass
	/// GlobalTool.validateChineseAction. The untrimmed text is checked, so surrounding spaces count
	/// toward the length.
	/// </summary>
	private bool ValicateParm()
	{
		if (StringTools.IsNullOrEmpty(this.inputIdc.text))
		{
			this.NotifyMessage(LanguageManager.getValue(150261));
			return false;
		}
		if (this.inputUserName.text.Length < 2)
		{
			this.NotifyMessage(LanguageManager.getValue(150031));
			return false;
		}
		if (!GlobalTool.validateChineseAction(this.inputUserName.text))
		{
			this.NotifyMessage(LanguageManager.getValue(150031));
			return false;
		}
		return true;
	}

	private void NotifyMessage(string msg)
	{
		// Sets a single Confirm button labelled with the OK text before the message is shown.
		MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK), null);
		MessageNotify.instance.showNotify(msg, string.Empty, false, true);
	}

	private void OnRecvAuthenticationStatus(int nEvent, object param)
	{
		this.InitView();
	}

	private void InitView()
	{
		// Closes the wait window opened in onStart. It is also called from OnEnable, where it may
		// run with no wait window showing.
		WaitWindow.instance.hide();
		RealNameData data = DataModule<DataRealName>.instance.getData();
		this.inputIdc.text = data.strIdentityCard;
		this.inputUserName.text = string.Empty;
		int length = data.strUserName.Length;
		// All characters but the last are masked. A three-character name "abc" gives maskLength 2
		// and shows "**c". An empty name gives 0, and Substring(0) adds nothing.
		int maskLength = (length > 0) ? (length - 1) : 0;
		for (int i = 0; i < maskLength; i++)
		{
			this.inputUserName.text = this.inputUserName.text + "*";
		}
		this.inputUserName.text = this.inputUserName.text + data.strUserName.Substring(maskLength);
		RealNameStatus status = data.status;
		// None and Fail overwrite the loaded values with empty, editable fields and show the
		// submit button. Reviewing, Adult and Nonage keep the masked values read-only and hide the
		// button. Any other status leaves the previous state.
		switch (status)
		{
		case RealNameStatus.None:
			this.txtVerifyInfo.text = LanguageManager.getValue(150032);
			this.inputIdc.interactable = true;
			this.inputUserName.interactable = true;
			this.inputIdc.text = string.Empty;
			this.inputUserName.text = string.Empty;
			this.btnSubmit.gameObject.SetActive(true);
			break;
		case RealNameStatus.Reviewing:
			this.txtVerifyInfo.text = LanguageManager.getValue(150033);
			this.inputIdc.interactable = false;
			this.inputUserName.interactable = false;
			this.btnSubmit.gameObject.SetActive(false);
			break;
		case RealNameStatus.Adult:
		case RealNameStatus.Nonage:
			this.txtVerifyInfo.text = LanguageManager.getValue(150034);
			this.inputIdc.interactable = false;
			this.inputUserName.interactable = false;
			this.btnSubmit.gameObject.SetActive(false);
			break;
		case RealNameStatus.Fail:
			this.txtVerifyInfo.text = LanguageManager.getValue(150035);
			this.inputIdc.interactable = true;
			this.inputUserName.interactable = true;
			this.inputIdc.text = string.Empty;
			this.inputUserName.text = string.Empty;
			this.btnSubmit.gameObject.SetActive(true);
			break;
		}
	}
}
