/*
 * Final match status: the button is disabled and no countdown is shown, and when PEND_ING is
 * reported through addFunc, the status moves on to FINISH.
 */
using System.Security.Cryptography;
using UnityEngine;
using QWData;

namespace ValbeRo
{
    public class MatchStatusReward : MatchStatusBase
    {
        public MatchStatusReward() { }

        public override void OnEnter()
        {
            canBtnClick = false;
            showCountDown = false;
            date = LanguageManager.getValue(171030021);
            btnText = LanguageManager.getValue(171030022);
            base.OnEnter();
            addFunc(MATCH_STATUS.PEND_ING, onEnd);
        }

        private void onEnd(object para)
        {
            setStatus(MATCH_STATUS.FINISH);
        }
    }
}
