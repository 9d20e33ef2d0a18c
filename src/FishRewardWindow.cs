/*
 * Each time the window is shown, it fills its message label with a localized text formatted with
 * the user's fish reward ticket count.
 */
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;

public class FishRewardWindow : WindowBase
{
    private QWText _txtMessage;

    protected override void onAwake()
    {
        _txtMessage = _window.FindChild<QWText>("MessageLabel");
    }

    protected override void onShow()
    {
        int num = (int)DataModule<DataUser>.instance.FishRewardTicketNum;
        _txtMessage.text = string.Format(LanguageManager.getValue(140879), num);
    }
}
