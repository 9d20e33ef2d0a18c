/*
 * Asks the game server for the current activity prize information, sending only the player's uin.
 * The matching response type is parsed in RecvActivityPrizeDrawPrizes, and each sendReq call
 * builds a new request instance.
 */
using System.Runtime.CompilerServices;
using ValbeRo;
using QWData;
using FishStructs;
using UnityEngine;

namespace DaldaDor {
    /// <summary>
    /// 活动抽奖奖品信息请求
    /// </summary>
    public class ReqActivityPrizeDrawPrizes : ReqmsgBase
    {
        protoSevenDaysRechargeInfoRequest req = new protoSevenDaysRechargeInfoRequest();
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sendRequest()
        {
            req.uin = DataModule<DataUser>.instance.uin;
            this.send(req, SEVER_TYPE.GAME_SERVER);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void sendReq()
        {
            ReqActivityPrizeDrawPrizes msg = new ReqActivityPrizeDrawPrizes();
            msg.sendRequest();
        }
    }
}
