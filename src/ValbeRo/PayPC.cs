/*
 * On PC, paying shows a notice with a confirm button, hides the wait window and returns false, so
 * no purchase starts.
 */
using ValbeRo;

namespace ValbeRo
{
public class PayPC : PayBase
{
    protected override bool onPay()
    {
        base.onPay();

        MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(150212), null);
        MessageNotify.instance.showNotify(LanguageManager.getValue(160013), string.Empty, false, true);
        WaitWindow.instance.hide();
        return false;
    }
}
}
