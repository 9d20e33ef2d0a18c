/*
 * Watches the game-server connection by sending a heartbeat about once a second from Update and
 * checking how long ago the newest reply time was. A status field drives a small state machine.
 * Pause and Error stop all work. Nomarl escalates to Warn after 4.1 seconds without a reply. Warn
 * drops back to Nomarl when replies catch up, or escalates to Error after 18 seconds. Replies
 * arrive in onRecvHeartBeat through the recvHeartBeat event registered in init. Entering or
 * leaving the game and app pause or resume switch the state and toggle the GameObject, which
 * decides whether Update runs. Warn and pause suspend the game controller's input, and resume
 * restores it.
 */
using System;
using UnityEngine;
using FishStructs;
using DaldaDor;

namespace ValbeRo
{
    public class HeartBeatManager : MonoManagerBase<HeartBeatManager, IHeartBeatManager>, IHeartBeatManager
    {
        /// <summary>
        /// Holds ticks, not seconds. It is either the time carried by the newest reply, or local
        /// now when resume or enterGame resets the timer.
        /// </summary>
        long _lastRecvTime = 0;     //上次收到心跳包的时间
        long _sendTime = 0;     //发送心跳包的时间
        /// <summary>
        /// Post-incremented on each send, so heartbeats carry 0, 1, 2 and so on.
        /// </summary>
        int _index;     //心跳包计数索引

        HeartBeatStatus _status;
        HeartBeatStatus status { get { return _status; } }
        public override void init()
        {
            base.init();

            _status = HeartBeatStatus.Pause;

            register(Event_Commen.recvHeartBeat, onRecvHeartBeat);

            // A disabled GameObject gets no Update calls, so nothing is sent until enterGame
            // activates it.
            _gameObject.SetActive(false);
        }

        //正常时每1秒发送一次
        //4.1秒无响应警告
        //18秒无响应开始断线重连
        void Update()
        {
            float time = 0;
            switch (status)
            {
                case HeartBeatStatus.Error:
                case HeartBeatStatus.Pause:
                    return;
                default:
                    break;
            }

            // Seconds since the newest reply time. For example, a value stamped 50,000,000 ticks
            // ago gives 5.0, which in Nomarl is above 4.1 and triggers onWarn.
            time = getTimeByTicket(_lastRecvTime);
            switch (status)
            {
                case HeartBeatStatus.Nomarl:
                    if (time > 4.1f)
                    {
                        onWarn();
                    }
                    break;
                case HeartBeatStatus.Warn:
                    if (time < 4.1f)
                    {
                        // resume resets the timer, sends the resume request and re-enables input.
                        // The warning popup shown by onWarn is then hidden.
                        resume();
                        MessageNotify.instance.hide();
                    }
                    else if (time > 18)
                    {
                        // After this, the first switch returns early on every frame until resume
                        // or enterGame sets Nomarl again.
                        onError();
                    }
                    break;
            }

            //距上次发送超过1秒，开始发送
            if (getTimeByTicket(_sendTime) > 1)
            {
                sendHeartBeat();
            }
        }

        /***********************************************
        * @brief  发送心跳包
        * @param  无
        * @return 无
        ***********************************************/
        void sendHeartBeat()
        {
            // Keeps the local send stamp, so the next heartbeat goes out once more than a second
            // has passed since this one.
            _sendTime = ReqHeartBeat.sendRequest(_index++);
        }

        /***********************************************
        * @brief  心跳包回应
        * @param  事件id，回应中的时间
        * @return 无
        ***********************************************/
        void onRecvHeartBeat(int id, object param)
        {
            // The event parameter must be a boxed long; any other type makes this cast throw
            // InvalidCastException.
            long time = (long)param;
            // A reply older than the one already recorded is ignored, so out-of-order responses
            // cannot move the timer backwards.
            if (_lastRecvTime > time)
            {
                return;
            }

            _lastRecvTime = time;
        }

        float getTimeByTicket(long time)
        {
            // Converts ticks to seconds by dividing by 10^7 ticks per second. For example, a
            // difference of 15,000,000 ticks gives 1.5.
            return (float)(DateTime.Now.Ticks-time)/1e7f;
        }

        #region 状态控制
        /***********************************************
        * @brief  恢复
        * @param  无
        * @return 无
        ***********************************************/
        public void resume()
        {
            _status = HeartBeatStatus.Nomarl;
            // Restarting the timer gives a fresh 4.1-second window. Without it, a stale time left
            // over from a long pause would make Update warn at once.
            _lastRecvTime = DateTime.Now.Ticks;
            ReqHeartBeatResume.sendRequest();
            setAutoFire(true);
        }

        /***********************************************
        * @brief  暂停
        * @param  无
        * @return 无
        ***********************************************/
        public void pause()
        {
            _status = HeartBeatStatus.Pause;
            // After this, Update returns early until resume is called.
            ReqHeartBeatPause.sendRequest();
            setAutoFire(false);
        }

        /***********************************************
        * @brief  警告
        * @param  无
        * @return 无
        ***********************************************/
        public void onWarn()
        {
            _status = HeartBeatStatus.Warn;
            setAutoFire(false);

            MessageNotify.instance.showNotify(LanguageManager.getValue(130384), string.Empty, false, true);
        }

        /***********************************************
        * @brief  错误
        * @param  无
        * @return 无
        ***********************************************/
        public void onError()
        {
            _status = HeartBeatStatus.Error;
            // Leaves the room and drops the game-server connection before the popup appears. The
            // popup's callback is what starts AutoRelogin.
            ReqQuitRoom.sendRequest();
            ConnectManager.instance.Disconnect(SEVER_TYPE.GAME_SERVER);
            Action func = () => { LoginManager.instance.AutoRelogin(); };
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130226), func);
        }
        #endregion


        /***********************************************
        * @brief    进入游戏
        * @param    无
        * @return   无
        ***********************************************/
        public override void enterGame()
        {
            // Resetting the timer first keeps the first Update from reading 0 or a time from an
            // earlier session, which would count as a long silence.
            _lastRecvTime = DateTime.Now.Ticks;
            _gameObject.SetActive(true);
            _status = HeartBeatStatus.Nomarl;
        }

        /***********************************************
        * @brief    离开游戏
        * @param    无
        * @return   无
        ***********************************************/
        public override void leaveGame(){
            _gameObject.SetActive(false);
            _status = HeartBeatStatus.Pause;
        }

        /***********************************************
        * @brief   设置自动开炮
        * @param   是否开启
        * @return  无
        ***********************************************/
        void setAutoFire(bool isTrue)
        {
            // Input is only touched while a GameController instance exists; outside a game the
            // call does nothing.
            if (!isInGame())
            {
                return;
            }
            if (isTrue)
            {
                ControllerBase<GameController>.instance.inputMgr.resume();
            }
            else
            {
                ControllerBase<GameController>.instance.inputMgr.pause();
            }
        }
        /***********************************************
        * @brief    是否在游戏中
        * @param    无
        * @return   是否在游戏中
        ***********************************************/
        bool isInGame()
        {
            return !ControllerBase<GameController>.instance.IsNullOrDestroyed();
        }

        /***********************************************
        * @brief    检测游戏活动性
        * @param    是否获得焦点
        * @return   无
        ***********************************************/
        private void OnApplicationFocus(bool isFocus)
        {
            Debug.Log(this.GetType() + " OnApplicationFocus:" + isFocus);
        }

        /***********************************************
        * @brief    检测游戏暂停
        * @param    是否暂停
        * @return   无
        ***********************************************/
        private void OnApplicationPause(bool pauseStatus)
        {
            Debug.Log(this.GetType() + " OnApplicationPause:" + pauseStatus);
            // Backgrounding the app pauses heartbeats. Returning calls resume, which sets Nomarl
            // from any earlier state, including Error.
            if (pauseStatus)
            {
                pause();
            }
            else
            {
                resume();
            }
        }
    };
};
