/*
 * Sends an AccountALMSRequest to the game server to claim the dole; the static sendRequest creates
 * a new sender on each call.
 */
using UnityEngine;
using ValbeRo;
using FishStructs;

namespace DaldaDor
{
    public class ReqGetDole : ReqmsgBase
    {

        AccountALMSRequest _msg = new AccountALMSRequest();
        public void sendReq()
        {
            send(_msg, SEVER_TYPE.GAME_SERVER);
        }

        public static void sendRequest()
        {
            ReqGetDole msg = new ReqGetDole();
            msg.sendReq();
        }
    }
}
