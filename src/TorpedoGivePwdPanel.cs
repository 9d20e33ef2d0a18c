/*
 * Lets the user change a bank password. Awake wires the modify button to OnBtnModifyClick, which
 * runs Validation, sends the trimmed old and new passwords in a modify request, then empties all
 * three fields.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;

public class TorpedoGivePwdPanel : QWMonoBehaviour
{
    InputField _inputOldPwd;
    InputField _inputNewPwd;
    InputField _inputNewPwdComfirm;
    QWButton _btnModify;
    void Awake()
    {
        _inputOldPwd = UITools.findChild<InputField>(_transform, "OldPwd");
        _inputNewPwd = UITools.findChild<InputField>(_transform, "NewPwd");
        _inputNewPwdComfirm = UITools.findChild<InputField>(_transform, "NewPwdComfirm");
        _btnModify = UITools.findChild<QWButton>(_transform, "BtnModify");
        _btnModify.onClickFunc = OnBtnModifyClick;
    }

    void OnBtnModifyClick()
    {
        // A failed check has already shown its own notice, so nothing is sent and the fields keep
        // their text for correction.
        if (!Validation())
            return;
        DaldaDor.ReqModifyBankPwd pkt = new DaldaDor.ReqModifyBankPwd();
        pkt.Request(_inputOldPwd.text.Trim(), _inputNewPwd.text.Trim());
        // The fields are cleared as soon as the request is issued, without waiting for any reply.
        Clear();
    }

    void Clear()
    {
        _inputOldPwd.text = string.Empty;
        _inputNewPwd.text = string.Empty;
        _inputNewPwdComfirm.text = string.Empty;
    }

    /// <summary>
    /// The checks run in order and stop at the first failure, each showing one localized notice.
    /// For example, a 4-character new password passes the character-limit check but fails the
    /// minimum-of-six check.
    /// </summary>
    bool Validation()
    {
        if (string.IsNullOrEmpty(_inputOldPwd.text))
        {
            MessageNotify.instance.showMessageNotify( LanguageManager.getValue(150836));
            return false;
        }
        if (string.IsNullOrEmpty(_inputNewPwd.text))
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150837));
            return false;
        }
        if (_inputNewPwd.text.Length > _inputNewPwd.characterLimit)
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150838));
            return false;
        }
        if(_inputNewPwd.text.Length < 6)
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150838)); 
            return false;
        }
        // The comparison is exact and case-sensitive on the untrimmed text.
        if (!_inputNewPwd.text.Equals(_inputNewPwdComfirm.text))
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150839));
            return false;
        }
        return true;
    }



}
