/*
 * Drives the connection to the update server and retries it. connect sets Connting, asks
 * ConnectManager to connect, and in either outcome starts the reconnect coroutine as a timeout
 * watchdog. onConnect moves status to Reading and sends the initial requests, and finish sets
 * Finish and resets the retry count. If status has not reached Finish about eleven seconds after
 * connect, the watchdog disconnects and retries.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using System.Collections;

namespace ValbeRo
{
    public class UpdateManager : MonoManagerBase<UpdateManager, IUpdateManager>,IUpdateManager
    {
        /// <summary>
        /// Counts automatic retries since the last reset. It is cleared by finish, clear, and the
        /// confirm button of the failure notice.
        /// </summary>
        private int _rCount = 0;

        public enum STATUS
        {
            Idle,
            Connting,
            ConntFailed,
            Reading,
            Finish,
        }

        UpdateManager.STATUS _status;
        public UpdateManager.STATUS status
        {
            set { _status = value; }
            get { return _status; }
        }

        public override void clear()
        {
            status = STATUS.Idle;

            _rCount = 0;
        }
        
        public void connect()
        {
            status = STATUS.Connting;
            Debug.Log("连接Update服务端");
            if (ConnectManager.instance.Connect(SEVER_TYPE.UPDATE_SERVER, true))
            {
                StartCoroutine(reconnect());
            }
            else
            {
                status = STATUS.ConntFailed;
                StartCoroutine(reconnect());
            }
        }

        IEnumerator reconnect()
        {
            yield return new WaitForSeconds(10);

            // This relies on Finish being the last enum member, so every other state, including
            // Reading, counts as unfinished.
            if ((int)status < (int)STATUS.Finish)
            {
                yield return new WaitForSeconds(1);

                ControllerBase<UpdateController>.instance.updatePanel.setText(LanguageManager.getValue(180419006));

                ConnectManager.instance.Disconnect(SEVER_TYPE.UPDATE_SERVER);

                // Tracing the count: the first timeout gives 0 to 1 and a retry, the second gives
                // 1 to 2 and a retry, and the third shows the notice. That is three attempts in
                // all before the user is asked.
                if (_rCount < 2)
                {
                    _rCount++;
                    connect();
                }
                else
                {
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, 180419007, () => { _rCount = 0; connect(); });
                    MessageNotify.instance.showNotify(130274, 0, true, true);
                }
            }
            yield break;
        }

        public override void onConnect(ServInfo serv)
        {
            if (serv == null)
                return;
            if(serv.nType == SEVER_TYPE.UPDATE_SERVER )
            {
                status = STATUS.Reading;
                Debug.Log(string.Format(("connect update Server Succ")) );

                ManagerBase<SwitchManager, ISwitchManager>.instance.ReqUpdateServer();
                ReqmsgBase.getNewItem<DaldaDor.ReqNotice>().req();
                ReqmsgBase.getNewItem<ReqQueryDictUpdateCommon>().Request();
                EventSystem.sendEvent(Event_Update.connectSucc, null);
            }
        }
        public override void onConnectFailed(ServInfo serv)
        {
            if (serv == null)
                return;

            if (serv.nType == SEVER_TYPE.UPDATE_SERVER)
            {
                // Only the status changes here. The next attempt still waits for the watchdog
                // timer started in connect.
                status = STATUS.ConntFailed;
            }
        }

        public void finish()
        {
            // Resetting the count lets a later connect get its full set of automatic retries.
            _rCount = 0;
            status = STATUS.Finish;

            EventSystem.sendEvent(Event_Update.readSucc, null);
        }

        
    }
}
