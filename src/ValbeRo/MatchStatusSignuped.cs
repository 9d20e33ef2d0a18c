/*
 * Status after sign-up: the countdown stays visible but the button is disabled, and the labels are
 * set before base.OnEnter runs.
 */
using System.Security.Cryptography;
using UnityEngine;
using QWData;

namespace ValbeRo
{
    public class MatchStatusSignuped : MatchStatusBase
    {
        public MatchStatusSignuped() { }

        public override void OnEnter()
        {
            date = LanguageManager.getValue(171030017);
            canBtnClick = false;
            showCountDown = true;
            btnText = LanguageManager.getValue(171030018);
            base.OnEnter();
        }
    }
}
