/*
 * Status of a match that is not yet open: with under an hour left it shows a countdown from 00:00,
 * and otherwise it shows a day label from dateFormater with the start time as HH:mm.
 */
using System;
using System.Security.Cryptography;
using UnityEngine;
using QWData;

namespace ValbeRo
{
    public class MatchStatusUnopen : MatchStatusBase
    {
        public MatchStatusUnopen() { }

        public override void OnEnter()
        {
            btnText = LanguageManager.getValue(171030042);
            canBtnClick = false;
            // The duration is in seconds, since dateFormater subtracts it with AddSeconds; a value
            // of 3600 or more takes the else branch, which also clears isToday.
            if (data.duration < 3600)
            {
                date = LanguageManager.getValue(171030034);
                time = "00:00";
                showCountDown = true;
            }
            else
            {
                date = dateFormater(data);
                time = data.beginTime.ToString("HH:mm");
                showCountDown = false;
                isToday = false;
            }
            base.OnEnter();
        }

        protected string dateFormater(MatchRoomData matchRoomData)
        {
            string local = string.Empty;
            // Days are counted from beginTime minus duration, not from the device clock. Example:
            // beginTime D+2 10:00 and a duration of 40 hours give startTime D 18:00 and midnights
            // at D+1, D+2 and D+3, so the third label is chosen; a beginTime on D+3 or later uses
            // the format string instead.
            DateTime startTime = matchRoomData.beginTime.AddSeconds(matchRoomData.duration * -1);
            DateTime nextDay = startTime.AddDays(1);

            DateTime tomorrow0clock = new DateTime(nextDay.Year, nextDay.Month, nextDay.Day, 0, 0, 0);
            DateTime afterTomorrow0clock = tomorrow0clock.AddDays(1);
            DateTime thirdDay0clock = afterTomorrow0clock.AddDays(1);

            if (matchRoomData.beginTime < tomorrow0clock)
            {
                local = LanguageManager.getValue(171030014);
            }
            else if (matchRoomData.beginTime < afterTomorrow0clock)
            {
                local = LanguageManager.getValue(171030015);
            }
            else if (matchRoomData.beginTime < thirdDay0clock)
            {
                local = LanguageManager.getValue(171030016);
            }
            else
            {
                local = matchRoomData.beginTime.ToString(LanguageManager.getValue(171030038));
            }
            return local;
        }
    }
}
