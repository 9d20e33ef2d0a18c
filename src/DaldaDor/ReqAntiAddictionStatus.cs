/*
 * Builds a total-online query tagged with the current user's uin and sends it to the game server
 * each time Req is called.
 */
using UnityEngine;
using ValbeRo;
using QWData;
using FishStructs;

namespace DaldaDor
{
    public class ReqAntiAddictionStatus : ReqmsgBase
    {
        public ReqAntiAddictionStatus()
        {
            
        }

        public void Req()
        {
            var msg = new protoUserTotalOnlineRequest();
            msg.uin = DataUser.instance.uin;
            send(msg, SEVER_TYPE.GAME_SERVER);
        }
    }
}
