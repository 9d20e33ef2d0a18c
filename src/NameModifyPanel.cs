/*
 * Lets the user change their nickname. On show it fills the input with the stored nick, sends
 * ReqGetNickUpdate, and swaps the note text for the coin object depending on the value delivered
 * with recUserNickChged. Confirm opens a prompt whose OK button validates the name and sends it
 * through the account manager. The panel releases itself when recvUpdateAccountInfo arrives.
 */
using UnityEngine;
using System;
using QWData;
using UnityEngine.UI;
using ValbeRo;

public class NameModifyPanel : WindowBase
{
	private InputField _nickInput;
    private QWText _notifyTxt;
    private QWButton _btnModify;
    private GameObject _goCoin;

    protected override void  onAwake()
	{
		base.onAwake();

        _nickInput = UITools.findChild<InputField>(_window, "InputNickName");       
        _notifyTxt = UITools.findChild<QWText>(_window, "Note/NoteText");
        QWButton.initButton(_window, "btnConfirm", confirm);

        _goCoin = _window.transform.FindChild("Note/Coin").gameObject;
        register(Event_Commen.recvUpdateAccountInfo, RecvUpdate);
    }

    /// <summary>
    /// Sends nothing itself. It sets the MessageNotify buttons (Cancel has no callback, OK calls
    /// modifyNickName) and then shows the prompt, so validation runs only after the user accepts.
    /// </summary>
    private void confirm()
    {
        MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
        MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(LanguageKeyDefine.OK), modifyNickName);
        MessageNotify.instance.showNotify(LanguageManager.getValue(130064), LanguageManager.getValue(150041), false, true);
    }

    /// <summary>
    /// On failure valicateNickName has already shown the reason, so this method does nothing more.
    /// </summary>
    private void modifyNickName()
    {
        if (valicateNickName())
        {
            ManagerBase<AccountManger, IAccountManger>.instance.UpdateUserInfo(_nickInput.text, UserInfoUpdateOperateCodeType.UpdatNickNew, "");
        }
    }

    /// <summary>
    /// Any recvUpdateAccountInfo event closes the panel, whatever its id or param.
    /// </summary>
    private void RecvUpdate(int id, object param)
    {
        Release();
    }

    /// <summary>
    /// param is unboxed straight to UInt32, so a boxed value of any other type throws. With 0 the
    /// note text is shown; with any positive value, such as 5, the coin object is shown instead.
    /// </summary>
    private void updateNotify(int id, object param)
    {
        UInt32 coin = (UInt32)param;

        if (coin > 0)
        {
            _notifyTxt.gameObject.SetActive(false);
            _goCoin.SetActive(true);
        }
        else
        {
            _notifyTxt.gameObject.SetActive(true);
            _goCoin.SetActive(false);
        }
    }

	protected override void  onShow()
	{
		base.onShow();
        
        register(Event_Hall.recUserNickChged, updateNotify);
        ReqmsgBase.getNewItem<DaldaDor.ReqGetNickUpdate>().req();
        _nickInput.text = DataModule<DataUser>.instance.nick;
    }

    /// <summary>
    /// The first failing check shows its message and returns false. Length counts UTF-16 chars, so
    /// a 9-char name that passes the character check fails the &gt;8 step and shows the same key,
    /// 130471.
    /// </summary>
    private bool valicateNickName()
    {
        if (string.IsNullOrEmpty(_nickInput.text))
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130073));
            return false;
        }
        else if (!GlobalTool.ValidateChineseEnglishNum(_nickInput.text))
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130471));
            return false;
        }
        else if (_nickInput.text.Length < 2)
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130400));
            return false;
        }
        else if (_nickInput.text.Length > 8)
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130471));
            return false;
        }
        else if (TestTradChinese.isInclude(_nickInput.text))
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130471));
            return false;
        }
        else
        {
            return true;
        }
    }
	
	
}
