/*
 * Sign-up status for a match room: the button starts sign-up, asking for confirmation first unless
 * the cost is the string "0", and the server's reply arrives as an Event_Hall.recvMatchSignUp
 * event. The listener is registered in OnInit and removed in OnExit. A successful reply for the
 * same room and schedule re-initialises data and rebroadcasts it as recvMatchStatus, while a
 * failed reply becomes a message. While the countdown runs, OnUpdate recomputes the remaining
 * seconds and refreshes the match list once time runs out.
 */
using System;
using System.Security.Cryptography;
using UnityEngine;
using QWData;

namespace ValbeRo
{
    public class MatchStatusSignup : MatchStatusBase
    {
        /// <summary>
        /// These values map the numeric result of the sign-up response; result 0 is handled before
        /// the cast, so only the non-zero members reach the switch.
        /// </summary>
        enum SIGN_UP_STATUS
        {
            SECCUSS = 0,//成功
            ROLE_ENOUGH = 1,//角色信息不完善
            HAVE_SIGIN = 2,//已报名
            SCHEDULE_NOT_FOUND=3,//比赛安排未找到
            STATUS_ERROR=4,//比赛状态不正确(过了流水号截止时间)
            CURRENCY_NOT_ENOUGH=5,//报名污媚钱不足
        }

        public MatchStatusSignup() { }

        public override void OnInit()
        {
            base.OnInit();
            EventSystem.register(Event_Hall.recvMatchSignUp, onRecvResult);
        }

        public override void OnExit()
        {
            base.OnExit();
            EventSystem.unregEvent(Event_Hall.recvMatchSignUp, onRecvResult);
        }

        public override void OnEnter()
        {
            date = LanguageManager.getValue(171030017);
            canBtnClick = true;
            showCountDown = true;
            btnText = LanguageManager.getValue(171030023);
            base.OnEnter();
            addFunc(MATCH_STATUS.SIGIN_END, onSiginEnd);
        }

        public override void OnUpdate()
        {
            if (data == null)
            {
                return;
            }
            if(data.showCountDown)
            {
                // The remaining seconds are the duration minus the time elapsed since the data was
                // received: a duration of 90 with 30 seconds elapsed gives 60.
                TimeSpan res = DateTime.Now - data.recvTime;
                timeCountDown = data.duration - (int)res.TotalSeconds;
                if (timeCountDown < 0)
                {
                    // Clearing the flag before requesting the list means the refresh is sent once,
                    // not again on every later frame.
                    data.showCountDown = false;
                    reqMatchList();
                }
            }
        }

        private void onSiginEnd(object para)
        {
            setStatus(MATCH_STATUS.UN_SIGIN);
        }

        protected override void onButtonClick()
        {
            base.onButtonClick();
            if(string.Equals("0", data.cost))
            {
                reqSignUp();
                return;
            }
            string buttStr = string.Format(LanguageManager.getValue(171030024), data.cost , data.costName);
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
            // Only the OK button sends the request; Cancel has no callback.
            MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(171030025), () => { reqSignUp(); });
            MessageNotify.instance.showNotify(buttStr, string.Empty, false, true);
        }

        void reqSignUp()
        {
            MonoManagerBase<MatchManager, IMatchManager>.instance.reqSignUp(data.roomId, data.scheduleId);
        }

        void onRecvResult(int id , object param)
        {
            FishStructs.protoChallengeSignUpResponse response = param as FishStructs.protoChallengeSignUpResponse;
            if (response == null)
                return;
            // Replies whose room id or schedule id differ from this state's data are ignored.
            if (data.roomId != response.roomId)
            {
                return;
            }
            if (response.scheduleId != data.scheduleId)
            {
                return;
            }
            if (response.result == 0)
            {
                data.init(response);
                EventSystem.sendEvent(Event_Commen.recvMatchStatus, data);
                return;
            }

            // A result outside the named cases leaves msg empty, and the empty msg is still passed
            // to showMessageNotify.
            SIGN_UP_STATUS status = (SIGN_UP_STATUS)response.result;
            string msg = string.Empty;
            switch (status)
            {
                case SIGN_UP_STATUS.ROLE_ENOUGH:
                    msg = LanguageManager.getValue(130460);
                    break;
                case SIGN_UP_STATUS.HAVE_SIGIN:
                    msg = LanguageManager.getValue(171030027);
                    break;
                case SIGN_UP_STATUS.SCHEDULE_NOT_FOUND:
                    msg = LanguageManager.getValue(171030028);
                    // A missing schedule also refreshes the match list, as well as showing the
                    // message.
                    reqMatchList();
                    break;
                case SIGN_UP_STATUS.STATUS_ERROR:
                    msg = LanguageManager.getValue(171030029);
                    break;
                case SIGN_UP_STATUS.CURRENCY_NOT_ENOUGH:
                    msg = LanguageManager.getValue(171030026);
                    break;
            }
            MessageNotify.instance.showMessageNotify(msg);
        }
    }
}
