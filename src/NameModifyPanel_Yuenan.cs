/*
 * Nickname-change panel with the same flow as NameModifyPanel: prefill the nick, request the
 * change info, toggle note or coin on recUserNickChged, confirm through a prompt, and release on
 * recvUpdateAccountInfo. Its validation has no length bounds.
 */
using UnityEngine;
using System;
using QWData;
using UnityEngine.UI;
using ValbeRo;

public class NameModifyPanel_Yuenan : WindowBase
{
    private InputField _nickInput;
    private QWText _notifyTxt;
    private QWButton _btnModify;
    private GameObject _goCoin;

    protected override void onAwake()
    {
        base.onAwake();

        _nickInput = UITools.findChild<InputField>(_window, "InputNickName");
        _notifyTxt = UITools.findChild<QWText>(_window, "Note/NoteText");
        QWButton.initButton(_window, "btnConfirm", confirm);

        _goCoin = _window.transform.FindChild("Note/Coin").gameObject;
        register(Event_Commen.recvUpdateAccountInfo, RecvUpdate);
    }

    /// <summary>
    /// Here the prompt is shown before the OK and Cancel buttons are set. OK is bound to
    /// modifyNickName, so nothing is sent unless the user accepts.
    /// </summary>
    private void confirm()
    {        
        MessageNotify.instance.showNotify(LanguageManager.getValue(130064), LanguageManager.getValue(150041), false, true);
        MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(LanguageKeyDefine.OK), modifyNickName);
        MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);        
    }

    private void modifyNickName()
    {
        // Sends the name only after valicateNickName accepts it; each rejection shows its own
        // message first.
        if (valicateNickName())
        {
            ManagerBase<AccountManger, IAccountManger>.instance.UpdateUserInfo(_nickInput.text, UserInfoUpdateOperateCodeType.UpdatNickNew, "");
        }
    }

    private void RecvUpdate(int id, object param)
    {
        Release();
    }

    /// <summary>
    /// A boxed UInt32 above 0 shows the coin object and 0 shows the note text. A param of any other
    /// type throws on unboxing.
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

    /// <summary>
    /// updateNotify is registered here, and the request is sent, each time the panel is shown, not
    /// once in onAwake.
    /// </summary>
    protected override void onShow()
    {
        base.onShow();

        register(Event_Hall.recUserNickChged, updateNotify);
        ReqmsgBase.getNewItem<DaldaDor.ReqGetNickUpdate>().req();
        _nickInput.text = DataModule<DataUser>.instance.nick;
    }

    /// <summary>
    /// Only emptiness and the two character checks apply. A 20-char name that passes both is
    /// accepted.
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
