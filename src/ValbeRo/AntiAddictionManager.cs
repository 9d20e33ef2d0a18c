/*
 * Tracks the anti-addiction state for one login. Entering the hall sends a status request. The
 * server notification then sets the status and whether earnings are cut, shows a matching message,
 * raises a UI event and turns off auto-fire. Other code reads InAntiStatus, scales earnings
 * through CaculateAntiAddictionProfit and asks for a one-time reminder through
 * ShowAntiAddictionNotify. onLogout clears this state for the next session.
 */
using UnityEngine;
using ValbeRo;
using DaldaDor;
using FishStructs;
using DG.Tweening;
using QWData;
using LanvoVex;

namespace ValbeRo
{
    public class AntiAddictionManager : MonoManagerBase<AntiAddictionManager, IAntiAddictionManager>, IAntiAddictionManager
    {
        /// <summary>
        /// 防沉迷状态
        /// </summary>
        private AntiAddictionStatusType _antiAddictionStatus;
        public AntiAddictionStatusType AntiAddictionStatus
        {
            get { return _antiAddictionStatus; }
        }

        /// <summary>
        /// ShowNotify sets this true only for NullProfit and HalfProfit. None, OneHour and TwoHour
        /// clear it, and an unlisted status leaves it as it was.
        /// </summary>
        bool _inAntiSatus = false;
        public bool InAntiStatus
        {
            get { return _inAntiSatus; }
        }

        /// <summary>
        /// 此次登录是否被收益折扣
        /// </summary>
        bool IsShowBenefitCut = false;

        void ReqAntiAddictionStatus()
        {
            var msg = ReqmsgBase.getNewItem<ReqAntiAddictionStatus>();
            msg.Req();
        }

        public void OnRecvAntiAddictionStatus(protoUserTotalOnlineNotify msg)
        {
            _antiAddictionStatus = (AntiAddictionStatusType)msg.status;
            // Both branches call ShowNotify. take_of only decides whether
            // CaculateAntiAddictionProfit applies the cut, which happens only when take_of is 1.
            switch (msg.take_of)
            {
                case 1:
                    IsShowBenefitCut = true;
                    ShowNotify();
                    break;
                default:
                    IsShowBenefitCut = false;
                    ShowNotify();
                    break;
            }
        }


        public override void onLogout()
        {
            base.onLogout();

            _antiAddictionStatus = AntiAddictionStatusType.None;

            IsShowBenefitCut = false;

            // This re-arms the one-time reminder in ShowAntiAddictionNotify for the next session.
            isFirstTime = true;

            _inAntiSatus = false;
        }


        void ShowNotify()
        {
            switch (_antiAddictionStatus)
            {
                case AntiAddictionStatusType.None:
                    _inAntiSatus = false;
                    break;
                case AntiAddictionStatusType.OneHour:
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(17101800));
                    _inAntiSatus = false;
                    break;
                case AntiAddictionStatusType.TwoHour:
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(17101801));
                    _inAntiSatus = false;
                    break;
                case AntiAddictionStatusType.NullProfit:
                    // setContextFit(true) comes before the message only for the two profit-cut
                    // statuses.
                    MessageNotify.instance.setContextFit(true);
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(17101803));
                    _inAntiSatus = true;
                    break;
                case AntiAddictionStatusType.HalfProfit:
                    MessageNotify.instance.setContextFit(true);
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(17101802));
                    _inAntiSatus = true;
                    break;
                default:
                    break;
            }


            // The event is raised for every status, unlisted ones included, so UI listeners can
            // re-read AntiAddictionStatus and InAntiStatus.
            EventSystem.sendEvent(Event_UI.OnRecvAntiAddictionStatusChange, null);

            // Without a live GameController, for example outside a game scene, the auto-fire step
            // is skipped.
            if (SystemObjectEx.IsNullOrDestroyed(ControllerBase<GameController>.instance))
                return;

            // Auto-fire is switched off on every notification, whatever the status.
            ControllerBase<GameController>.instance.inputMgr.curInput.setAutoFire(false);
        }

        /// <summary>
        /// 防沉迷一开始判断
        /// </summary>
        bool isFirstTime;

        public void ShowAntiAddictionNotify()
        {
            // isFirstTime is cleared only once the state is restricted, so calls made before that
            // leave the reminder armed and it shows at most once per armed session.
            if (isFirstTime)
            {
                if(_inAntiSatus)
                {
                    if(_antiAddictionStatus == AntiAddictionStatusType.HalfProfit)
                    {
                        MessageNotify.instance.setContextFit(true);
                        MessageNotify.instance.showMessageNotify(LanguageManager.getValue(17101802));
                    }
                    else if(_antiAddictionStatus == AntiAddictionStatusType.NullProfit)
                    {
                        MessageNotify.instance.setContextFit(true);
                        MessageNotify.instance.showMessageNotify(LanguageManager.getValue(17101803));
                    }
                    isFirstTime = false;
                }
            }
        }

        /// <summary>
        /// Earnings are scaled only when the server flagged a cut (take_of 1). HalfProfit halves
        /// with integer division toward zero, so 7 becomes 3 and -7 becomes -3. NullProfit gives 0,
        /// and every other case returns num unchanged.
        /// </summary>
        public long CaculateAntiAddictionProfit(long num)
        {
            if (IsShowBenefitCut)
            {
                if(_antiAddictionStatus == AntiAddictionStatusType.HalfProfit)
                    return num / 2;
                else if(_antiAddictionStatus == AntiAddictionStatusType.NullProfit)
                    return 0;
            }
            return num;
        }
        /// <summary>
        /// Same rule as the long overload, for int amounts.
        /// </summary>
        public int CaculateAntiAddictionProfit(int num)
        {
            if (IsShowBenefitCut)
            {
                if (_antiAddictionStatus == AntiAddictionStatusType.HalfProfit)
                    return num / 2;
                else if (_antiAddictionStatus == AntiAddictionStatusType.NullProfit)
                    return 0;
            }
            return num;
        }

        public override void enterHall()
        {
            base.enterHall();
            // Each hall entry queries the status again, so the notification path runs again.
            ReqAntiAddictionStatus();
        }
    }

}
