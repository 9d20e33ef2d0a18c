/*
 * Panel where the player types a gift code and presses receive to hand it to the gift key manager
 * for exchange. An empty field shows a notice instead.
 */
using ValbeRo;
using UnityEngine.UI;
using QWData;

public class ActivityGiftPanel : ActivityPanelBase
{
    InputField _cdKeyInput;
    QWButton _btnReceive;

    void Awake()
    {
        _cdKeyInput = UITools.findChild<InputField>(_transform, "InputKey", false);

        QWButton.initButton(_transform, "BtnReceive", ExchangeCdKey);
    }

    void ExchangeCdKey()
    {
        if (string.IsNullOrEmpty(_cdKeyInput.text))
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(171026009));
            return;
        }

        GiftKeyManager.instance.ReqExchanege(_cdKeyInput.text);
    }

    // 每次激活重置
    void OnEnable()
    {
        _cdKeyInput.text = string.Empty;
    }
}
