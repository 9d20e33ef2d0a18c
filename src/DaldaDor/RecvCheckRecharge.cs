/*
 * Handles the recharge-check reply. It parses the incoming message data into a
 * RechargeCheckExRespone and broadcasts only its recharge_id as the recvPayCheck event; returning
 * true reports the message as handled.
 */
using QWData;
using ValbeRo;
using UnityEngine;
using System.Runtime.CompilerServices;
namespace DaldaDor
{
    public class RecvCheckRecharge : ValbeRo.RecvmsgBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecvCheckRecharge()
        {
                                    
        }

        /// <summary>
        /// 收到网络消息的回调
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool onRecv()
        {
            var rsp = new FishStructs.RechargeCheckExRespone(msgdata);
            EventSystem.sendEvent(Event_Commen.recvPayCheck, rsp.recharge_id);
            return true;
        }
    }
}
