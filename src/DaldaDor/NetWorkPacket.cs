/*
 * Wraps the heartbeat messages exchanged with the game server: one receiver and three one-shot
 * senders. The receiver parses the incoming payload and passes its time value on as the
 * recvHeartBeat event. Each sender is used through its static sendRequest, which builds a fresh
 * instance and sends that instance's message to the game server. ReqHeartBeat stamps its request
 * with the current local ticks and the caller's index, then returns that stamp so the caller can
 * measure the time since sending.
 */
using System;
using UnityEngine;
using ValbeRo;
using FishStructs;

namespace DaldaDor
{
    public class RecvHeartBeat : RecvmsgBase
    {
        protected override bool onRecv()
        {
            // Builds the response from the inherited msgdata payload. Only its time field is
            // published, as the event parameter that HeartBeatManager reads back as a long.
            ClientHeartbeatRespone msg = new ClientHeartbeatRespone(msgdata);

            EventSystem.sendEvent(Event_Commen.recvHeartBeat, msg.time);
            return true;
        }
    };

    public class ReqHeartBeat : ReqmsgBase
    {
        ClientHeartbeatRequest _msg = new ClientHeartbeatRequest();
        /***********************************************
        * @brief  发送请求
        * @param  心跳包计数索引
        * @return 发送时间
        ***********************************************/
        long sendReq(int index)
        {
            DateTime now = System.DateTime.Now;
            // Local DateTime ticks, in 100 ns units. The same number goes into the request and is
            // returned, so the caller's elapsed-time maths uses the exact stamp that was sent.
            long time = now.Ticks;
            _msg.time = time;
            _msg.field1 = index;

            send(_msg, ValbeRo.SEVER_TYPE.GAME_SERVER);

            return time;

        }

        public static long sendRequest(int index)
        {
            ReqHeartBeat req = new ReqHeartBeat();
            // A new request object is made on every call, so each heartbeat gets its own message
            // instance.
            return req.sendReq(index);
        }
    };

    public class ReqHeartBeatPause: ReqmsgBase {
        private protoPauseHeartbeatRequest _msg = new protoPauseHeartbeatRequest();
        /***********************************************
        * @brief  发送请求
        * @param  无
        * @return 无
        ***********************************************/
        void sendReq()
        {
            send(_msg, ValbeRo.SEVER_TYPE.GAME_SERVER);
        }

        public static void sendRequest()
        {
            ReqHeartBeatPause req = new ReqHeartBeatPause();
            req.sendReq();
        }
    };

    public class ReqHeartBeatResume : ReqmsgBase
    {
        private protoResumeHeartbeatRequest _msg = new protoResumeHeartbeatRequest();
        /***********************************************
        * @brief  发送请求
        * @param  无
        * @return 无
        ***********************************************/
        void sendReq()
        {
            send(_msg, ValbeRo.SEVER_TYPE.GAME_SERVER);
        }

        public static void sendRequest()
        {
            ReqHeartBeatResume req = new ReqHeartBeatResume();
            req.sendReq();
        }
    };
};
