/*
 * Defines the states that present a match room: each state sets its own display values in OnEnter
 * and then, through the base OnEnter, copies them onto the room it gets as the machine's context.
 * The base class recomputes the countdown on update from the room's receive time and duration, and
 * lets subclasses move the room on by setting its status, which re-enters the machine through the
 * room's setter.
 */
using System;
using System.Diagnostics;
using FishStructs;
using QWData;
using UnityEngine;

namespace ValbeRo
{
    public class MatchStatusBase : CState
    {
        public string date;
        public string time;
        public bool showCountDown;
        public int timeCountDown;
        public string btnText;
        public bool canBtnClick;
        public bool isToday;
        public Action onClickFunc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private MatchRoomData _data;
        public MatchRoomData data {
            get {
                return _data;
            }
            set {
                _data = value;
            }
        }

        /// <summary>
        /// The context is the MatchRoomData handed to MatchStatusMachine; binding the virtual
        /// onButtonClick means a subclass override is what the room invokes.
        /// </summary>
        public override void OnInit()
        {
            data = theMachine.getContext<MatchRoomData>();
            onClickFunc = onButtonClick;
        }

        /// <summary>
        /// Subclasses assign their fields before calling this, since it copies them onto the room;
        /// duration 300 received 120 seconds ago gives timeCountDown 180.
        /// </summary>
        public override void OnEnter()
        {
            base.OnEnter();
            data.date = date;
            data.time = time;
            data.showCountDown = showCountDown;
            data.btnText = btnText;
            data.canBtnClick = canBtnClick;
            data.isToday = isToday;
            data.onClickFunc = onClickFunc;
            var temp = DateTime.Now - data.recvTime;
            timeCountDown = data.duration - (int)temp.TotalSeconds;
        }

        public override void OnExit()
        {
            base.OnExit();
        }

        /// <summary>
        /// Goes through the room's status property, so the machine may switch state while this
        /// state is still inside its handler.
        /// </summary>
        protected void setStatus(QWData.MATCH_STATUS value)
        {
            if(data != null)
                data.status = value;
        }

        protected virtual void onButtonClick()
        {
            UnityEngine.Debug.Log(GetType() + " onClick:" + data.status);
        }

        public override void OnUpdate()
        {
            if (data == null)
                return;

            // Counting stops once the room's flag is off, and the flag is cleared below as soon as
            // the remainder goes negative.
            if (!data.showCountDown)
            {
                return;
            }

            var temp = DateTime.Now - data.recvTime;
            timeCountDown = data.duration - (int)temp.TotalSeconds;

            if (timeCountDown < 0)
            {
                data.showCountDown = false;
            }
        }

        protected void reqMatchList() {
            MonoManagerBase<MatchManager, IMatchManager>.instance.queryMatchList(data.type);
        }
    }

    public class MatchStatusMachine : StateMachine
    {
        public MatchStatusMachine(object theContext):base(theContext)
        {
        }

        public void chgState(CState state)
        {
            onChageState(state);
        }
    }

    public class MatchStatusFinish : MatchStatusBase
    {
        public MatchStatusFinish()
        {
        }

        public override void OnEnter()
        {
            date = data.beginTime.ToString(LanguageManager.getValue(171030038));
            // 24-hour format, so a 14:05 start shows "14:05"; the date pattern above comes from
            // the language table.
            time = data.beginTime.ToString("HH:mm");
            showCountDown = false;
            canBtnClick = false;
            btnText = LanguageManager.getValue(171030036);
            base.OnEnter();
        }
    }

    public class MatchStatusReady : MatchStatusBase
    {
        public MatchStatusReady()
        {
        }

        public override void OnEnter()
        {
            date = LanguageManager.getValue(171030035);
            showCountDown = true;
            btnText = LanguageManager.getValue(171030019);
            canBtnClick = true;
            base.OnEnter();
            // Registered after entering, so the MATCH_BEGIN event the room sends moves this state
            // on to MATCH_ING.
            addFunc(QWData.MATCH_STATUS.MATCH_BEGIN, onStart);
            if (data.type != QWData.MatchRoomType.MyGame)
            {
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(171030002), joinGame);
                MessageNotify.instance.showNotify(LanguageManager.getValue(171030001), string.Empty, true, true);
            }
        }

        private void onStart(object para)
        {
            setStatus(QWData.MATCH_STATUS.MATCH_ING);
        }

        public override void OnUpdate()
        {
            base.OnUpdate();

            // After the countdown runs out, hides it and asks the match manager for the list of
            // this room's type.
            if(timeCountDown < 0)
            {
                data.showCountDown = false;
                reqMatchList();
            }
        }

        protected override void onButtonClick()
        {
            base.onButtonClick();
            joinGame();
        }

        private void joinGame()
        {
            // The pop-up button can be pressed after the room has moved on, so the room's current
            // state is checked at click time; only Ready or Running request to join.
            if(data.curStatus.GetType() == typeof(MatchStatusReady) || data.curStatus.GetType() == typeof(MatchStatusRunning))
            {
                MonoManagerBase<MatchManager, IMatchManager>.instance.reqJoinGame(data);
            }
            else
            {
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm), null);
                MessageNotify.instance.showNotify(LanguageManager.getValue(171030037), string.Empty, false, true);
            }
        }
    }
}
