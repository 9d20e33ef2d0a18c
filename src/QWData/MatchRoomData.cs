/*
 * Turns a server challenge-room record into display fields for one match entry, and drives those
 * fields through a state machine whose context is the room itself. Assigning status picks a
 * ValbeRo state, and entering that state writes its date, time, button text, click action and
 * countdown flag back onto the room. Both init overloads parse the incoming data, assign status,
 * then copy the same display fields from the current state. The room-record init must run before
 * the sign-up overload, which reuses the stored maxNumber.
 */
using System;
using FishStructs;
using UnityEngine;

namespace QWData
{
    public class MatchRoomData
    {
        public int roomId;
        public int scheduleId;
        public MatchRoomType type;
        /// <summary>
        /// Starts at NONE, so the first status assignment counts as a change unless the incoming
        /// value is also NONE.
        /// </summary>
        private MATCH_STATUS _status = MATCH_STATUS.NONE;
        public string cost;
        public string costName;
        public int costType;
        public string costImage;

        public DateTime beginTime;
        /// <summary>
        /// Arrival time of this record; the states compute their countdown as duration minus the
        /// seconds elapsed since this moment.
        /// </summary>
        public DateTime recvTime;
        public string date;
        public string time;
        public int duration;
        public string people;
        public MatchRoomType roomType;
        public int minNumber;

        public int maxNumber;
        public string icon;
        public string roomName;

        // 按钮上突出显示的文字
        public string btnText;

        public bool canBtnClick;
        // 开启倒计时
        public bool showCountDown;

        // 今天显示红色字体
        public bool isToday;

        public Action onClickFunc;

        private ValbeRo.MatchStatusMachine statusMachine;

        /// <summary>
        /// The room is the context of its own state machine, so every state writes back to it.
        /// </summary>
        public MatchRoomData(FishStructs.ChallengeRoomData data)
        {
            // The machine must exist before init runs, because assigning status inside init calls
            // into it.
            statusMachine = new ValbeRo.MatchStatusMachine(this);
            init(data);
        }

        public void init(FishStructs.ChallengeRoomData data)
        {
            roomId = (int)data.roomId;
            scheduleId = (int) data.scheduleId;
            cost = GlobalTool.formateMoney(data.cost, GlobalTool.FormateMoneyType.TypeChinessForShort);
            costType = (int) data.costType;
            costName = getCostName((COST_TYPE)costType);
            costImage = getCostImage((COST_TYPE)costType);
            beginTime = DateTime.Parse(data.beginTime);
            recvTime = DateTime.Now;
            duration = (int) data.duration;
            // Shown as current over maximum occupancy, for example 12 of 50 gives "12/50".
            people = string.Format("{0}/{1}", data.number, data.maxNumber);
            icon = data.icon;
            maxNumber = (int)data.maxNumber;
            roomType = (MatchRoomType)(int)data.roomType;
            roomName = data.roomName;
            minNumber = (int) data.minNumber;
            // The copy that follows reads whichever state this assignment entered, so it relies on
            // the setter having produced a state.
            status = (MATCH_STATUS)data.status;
            btnText = curStatus.btnText;
            canBtnClick = curStatus.canBtnClick;
            showCountDown = curStatus.showCountDown;
            date = curStatus.date;
            time = curStatus.time;
            isToday = curStatus.isToday;
            onClickFunc = curStatus.onClickFunc;
        }

        /// <summary>
        /// Applies a sign-up reply by refreshing cost and head count, then moving to HAVE_SIGIN,
        /// which enters MatchStatusSignuped. maxNumber comes from the earlier room init, so without
        /// one the count reads "n/0".
        /// </summary>
        public void init(FishStructs.protoChallengeSignUpResponse data)
        {
            costType = (int)data.costType;
            cost = GlobalTool.formateMoney(data.cost, GlobalTool.FormateMoneyType.TypeChinessForShort);
            people = string.Format("{0}/{1}", data.number, maxNumber);
            status = MATCH_STATUS.HAVE_SIGIN;
            canBtnClick = curStatus.canBtnClick;
            showCountDown = curStatus.showCountDown;
            date = curStatus.date;
            time = curStatus.time;
            isToday = curStatus.isToday;
            btnText = curStatus.btnText;
            onClickFunc = curStatus.onClickFunc;
        }

        /// <summary>
        /// NONE or any unlisted cost type yields an empty sprite name.
        /// </summary>
        private string getCostImage(COST_TYPE type)
        {
            var ret = string.Empty;

            switch (type)
            {
                case COST_TYPE.GOLD:
                    ret = "Icon_Gold";
                    break;
                case COST_TYPE.DIAMOND:
                    ret = "Icon_Diamonds";
                    break;
                case COST_TYPE.TICKET:
                    ret = "Icon_Lottery";
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Unknown cost types return an empty label.
        /// </summary>
        private string getCostName(COST_TYPE type)
        {
            var ret = string.Empty;
            
            if (type == COST_TYPE.GOLD)
            {
                ret = ValbeRo.LanguageManager.getValue(150025);
            }
            else if (type == COST_TYPE.DIAMOND)
            {
                ret = ValbeRo.LanguageManager.getValue(150109);
            }
            else if (type == COST_TYPE.TICKET)
            {
                ret = ValbeRo.LanguageManager.getValue(121030);
            }

            return ret;
        }

        private enum COST_TYPE 
        {
            NONE = 0, DIAMOND = 1, GOLD = 2, TICKET = 3
        }

        public ValbeRo.MatchStatusBase curStatus {
            get {
                if (statusMachine == null)
                    return null;
                return statusMachine.getCurState<ValbeRo.MatchStatusBase>();
            }
        }

        /// <summary>
        /// _status is stored before the state changes, so a state that reads data.status or calls
        /// setStatus again sees the new value; repeating the current status enters nothing.
        /// </summary>
        public MATCH_STATUS status {
            get { return _status; }
            set {
                if (_status == value)
                    return;
                _status = value;
                // On the first assignment initStatus may enter a preceding state, giving the
                // event-only statuses below a state to receive them.
                if (curStatus == null)
                    initStatus(_status);
                switch (value)
                {
                    case MATCH_STATUS.UN_OPEN:
                        statusMachine.chgState(new ValbeRo.MatchStatusUnopen());
                        break;
                    case MATCH_STATUS.SIGIN_BEGIN:
                    case MATCH_STATUS.SIGIN_ING:
                        statusMachine.chgState(new ValbeRo.MatchStatusSignup());
                        break;
                    // SIGIN_END, MATCH_BEGIN and MATCH_END do not change state here; they are
                    // passed as events to the current state, which decides the next step.
                    case MATCH_STATUS.SIGIN_END:
                        statusMachine.OnEvent(value, null);
                        break;
                    case MATCH_STATUS.MATCH_READY:
                        statusMachine.chgState(new ValbeRo.MatchStatusReady());
                        break;
                    // For example, a first status of MATCH_BEGIN: initStatus enters
                    // MatchStatusReady, whose OnEnter registers a MATCH_BEGIN handler; this event
                    // runs it, which sets MATCH_ING and enters MatchStatusRunning.
                    case MATCH_STATUS.MATCH_BEGIN:
                        statusMachine.OnEvent(value, null);
                        break;
                    case MATCH_STATUS.MATCH_ING:
                        statusMachine.chgState(new ValbeRo.MatchStatusRunning());
                        break;
                    case MATCH_STATUS.MATCH_END:
                        statusMachine.OnEvent(value, null);
                        break;
                    case MATCH_STATUS.REWARD_ING:
                        statusMachine.chgState(new ValbeRo.MatchStatusReward());
                        break;
                    case MATCH_STATUS.PEND_ING:
                        statusMachine.chgState(new ValbeRo.MatchStatusFinish());
                        break;
                    case MATCH_STATUS.HAVE_SIGIN:
                        statusMachine.chgState(new ValbeRo.MatchStatusSignuped());
                        break;
                    // FINISH shares MatchStatusFinish with PEND_ING, UN_SIGIN enters
                    // MatchStatusUnsigin, and every other unlisted value falls back to
                    // MatchStatusUnopen.
                    default:
                        {
                            if (value == MATCH_STATUS.FINISH)
                            {
                                statusMachine.chgState(new ValbeRo.MatchStatusFinish());
                            }
                            else if (value == MATCH_STATUS.UN_SIGIN)
                            {
                                statusMachine.chgState(new ValbeRo.MatchStatusUnsigin());
                            }
                            else
                            {
                                statusMachine.chgState(new ValbeRo.MatchStatusUnopen());
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Used only while no state exists. For SIGIN_END, MATCH_BEGIN and MATCH_END it enters the
        /// state that will receive the setter's event; SIGIN_BEGIN and PEND_ING are entered here
        /// and then changed again by the setter; other values enter nothing.
        /// </summary>
        private void initStatus(MATCH_STATUS value)
        {
            switch (value)
            {
                case MATCH_STATUS.SIGIN_BEGIN:
                    statusMachine.chgState(new ValbeRo.MatchStatusUnopen());
                    break;
                case MATCH_STATUS.SIGIN_END:
                    statusMachine.chgState(new ValbeRo.MatchStatusSignup());
                    break;
                case MATCH_STATUS.MATCH_BEGIN:
                    statusMachine.chgState(new ValbeRo.MatchStatusReady());
                    break;
                case MATCH_STATUS.MATCH_END:
                    statusMachine.chgState(new ValbeRo.MatchStatusRunning());
                    break;
                case MATCH_STATUS.PEND_ING:
                    statusMachine.chgState(new ValbeRo.MatchStatusFinish());
                    break;
                default:
                    break;
            }
        }
    }
}
