/*
 * Status while a match is running: the button is enabled and the countdown is shown, starting from
 * 00:00, and clicking the button joins the room through MatchManager.
 */
using System.Security.Cryptography;
using UnityEngine;
using QWData;

namespace ValbeRo
{
    public class MatchStatusRunning : MatchStatusBase
    {
        public MatchStatusRunning() { }

        public override void OnEnter()
        {
            canBtnClick = true;
            showCountDown = true;
            date = LanguageManager.getValue(150003);
            btnText = LanguageManager.getValue(171030019);
            time = "00:00";
            base.OnEnter();
            addFunc(MATCH_STATUS.MATCH_END, onEnd);
        }

        /// <summary>
        /// On MATCH_END, a toast is shown for every room type except MyGame, then the status moves
        /// to REWARD_ING; when data is null the toast is skipped but the status still moves on.
        /// </summary>
        private void onEnd(object para)
        {
            if (data != null && data.type != MatchRoomType.MyGame)
            {
                ManagerBase<TipsManager, ITipsManager>.instance.CreateToast(LanguageManager.getValue(171030020));
            }
            setStatus(MATCH_STATUS.REWARD_ING);
        }

        protected override void onButtonClick()
        {
            base.onButtonClick();
            MonoManagerBase<MatchManager, IMatchManager>.instance.reqJoinGame(data);
        }
    }
}
