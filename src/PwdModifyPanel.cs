/*
 * Password-change panel. Confirm checks the three inputs and, if they pass, sends the old and new
 * password through the account manager with the UpdatePassword operation. The panel closes on
 * Cancel or when recvUpdateAccountInfo arrives. Each rejection shows a single-button Confirm
 * dialog with its own message key.
 */
using UnityEngine;
using System;
using System.Text.RegularExpressions;
using QWData;
using ValbeRo;
using UnityEngine.UI;

public class PwdModifyPanel : WindowBase
{
	private InputField _originPswInput;
	private InputField _newPswInput;
	private InputField _confirmPswInput;
    private QWButton _btnConfirm; 
    private QWButton _btnCancel;
	
	protected override void  onAwake ()
	{
		base.onAwake ();

        _originPswInput = UITools.findChild<InputField>(_window.transform, "OriginalPassword");		
        _newPswInput = UITools.findChild<InputField>(_window.transform, "Password");
		_confirmPswInput = UITools.findChild<InputField>(_window.transform,  "PasswordConfirm");
        // Cancel is bound directly to Release, so it closes the panel without checking any input.
        QWButton.initButton(_window.transform, "btnCancel", Release);
        QWButton.initButton(_window.transform, "btnConfirm", modifyPsw);

        register(Event_Commen.recvUpdateAccountInfo, RecvUpdate);
	}

    private void RecvUpdate(int id, object param)
    {
        Release();
    }
	
	private void modifyPsw()
	{
		if(valicatePassword()) {
            // The old password goes in the first argument and the new one in the third. The
            // confirm field is only used for the equality check.
            ManagerBase<AccountManger, IAccountManger>.instance.UpdateUserInfo(_originPswInput.text, UserInfoUpdateOperateCodeType.UpdatePassword, _newPswInput.text);
		}
	}

	/// <summary>
	/// Checks run in order and the first failure wins: three emptiness checks, new length from 8 to
	/// 16 inclusive, match with the confirm field, and then the regex. With a 5-char new password
	/// that differs from the confirm field, the dialog shows the length message 130074, not the
	/// mismatch message 130018.
	/// </summary>
	private bool valicatePassword()
	{
		// Matches any run of characters in the CJK Unified Ideographs range U+4E00–U+9FA5. IsMatch
		// finds one anywhere in the string, so a single such character rejects the password.
		Regex reg = new Regex("[\u4e00-\u9fa5]+"); 
        if (string.IsNullOrEmpty(_originPswInput.text))
		{
			MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130020), LanguageManager.getValue(150041), false, true);
			return false;
		}
		else if (string.IsNullOrEmpty(_newPswInput.text))
		{
			MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130017), LanguageManager.getValue(150041), false, true);
			return false;
		}
		else if (string.IsNullOrEmpty(_confirmPswInput.text))
		{
			MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130019), LanguageManager.getValue(150041), false, true);
			return false;
		}
		else if (_newPswInput.text.Length < 8)
		{
			MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130074), LanguageManager.getValue(150041), false, true);
			return false;
		}
		else if (_newPswInput.text.Length > 16)
		{
			MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130074), LanguageManager.getValue(150041), false, true);
			return false;
		}
		else if (!_newPswInput.text.Equals(_confirmPswInput.text))
		{
			MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130018), LanguageManager.getValue(150041), false, true);
            return false;
		}
		else if(reg.IsMatch(_newPswInput.text)) {
			MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(130016), LanguageManager.getValue(150041), false, true);
			return false;
		}

		return true;
	}
}
