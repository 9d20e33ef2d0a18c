/*
 * Sends an AccountALMSInfoRequest to the game server; the static sendRequest builds a new sender
 * on every call.
 */
using UnityEngine;
using ValbeRo;
using FishStructs;

namespace DaldaDor
{
    public class ReqDoleInfo : ReqmsgBase
    {
        AccountALMSInfoRequest _msg = new AccountALMSInfoRequest();
        public void sendReq()
        {
            send(_msg, SEVER_TYPE.GAME_SERVER);
        }

        public static  void sendRequest()
        {
            ReqDoleInfo msg = new ReqDoleInfo();
            msg.sendReq();
        }

    }
}
