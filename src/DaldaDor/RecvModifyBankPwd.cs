/*
 * Ignores the message body and shows a localized notice fetched by a fixed language key.
 */
using UnityEngine;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvModifyBankPwd : RecvmsgBase
    {
        protected override bool onRecv()
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130254), null);

            return true;
        }
    }
}
