/*
 * Status with a disabled button that shows the match start as a formatted date and an HH:mm time;
 * when PEND_ING is reported, it moves straight to FINISH.
 */
using System.Security.Cryptography;
using UnityEngine;
using QWData;

namespace ValbeRo
{
    public class MatchStatusUnsigin : MatchStatusBase
    {
        public MatchStatusUnsigin() { }

        public override void OnEnter()
        {
            date = data.beginTime.ToString(LanguageManager.getValue(171030038));
            canBtnClick = false;
            showCountDown = false;
            addFunc(MATCH_STATUS.PEND_ING, onPend);
            btnText = LanguageManager.getValue(171030013);
            time = data.beginTime.ToString("HH:mm");
            base.OnEnter();
        }

        private void onPend(object para)
        {
            setStatus(MATCH_STATUS.FINISH);
        }
    }
}
