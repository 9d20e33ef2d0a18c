/*
 * Builds an ErrorRespone from the received message data, looks up its error code's text in the
 * Global group, and shows that text in a notice with one Confirm button that has no callback.
 */
using FishStructs;
using ValbeRo;

namespace DaldaDor
{
    public class RecvErrorRespone : RecvmsgBase
    {
        protected override bool onRecv()
        {
            var data = new ErrorRespone(this.msgdata);
            string msg = ErrorCodeManager.instance.getErrMsg(data.error_code);

            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
            MessageNotify.instance.showNotify(msg, string.Empty, false, true);

            return true;
        }
    }
}
