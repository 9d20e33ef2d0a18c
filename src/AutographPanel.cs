/*
 * Edits the user's autograph text: each show fills the input from DataUser, and confirm sends the
 * new text through AccountManger and closes the window.
 */
using UnityEngine;
using ValbeRo;
using UnityEngine.UI;
using QWData;

public class AutographPanel : WindowBase
{
    private InputField _autographInput;

    protected override void onAwake()
    {
        base.onAwake();
        QWButton.initButton(_window, "btnCancel", Release);
        QWButton.initButton(_window, "btnConfirm", confirm);
        _autographInput = UITools.findChild<InputField>(_window, "Autograph", false);
    }

    protected override void onShow()
    {
        _autographInput.text = DataModule<DataUser>.instance.autograph;
    }

    private void confirm()
    {
        string autograph = _autographInput.text;
        // Empty input shows a localized notice and keeps the window open without sending a
        // request.
        if(string.IsNullOrEmpty(autograph))
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150829));
            return;
        }
        ManagerBase<AccountManger, IAccountManger>.instance.ReqChgAutographInfo(autograph);
        Release();
    }
}
