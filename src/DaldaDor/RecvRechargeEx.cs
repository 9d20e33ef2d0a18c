/*
 * Handles the extended recharge reply. It parses the message data into a RechargeResponeEx and
 * raises recvRechargeEx with the full object, which PaymentManger listens for to run a purchase's
 * success callback.
 */
using QWData;
using ValbeRo;
using UnityEngine;
using System.Runtime.CompilerServices;
namespace DaldaDor
{
    public class RecvRechargeEx : ValbeRo.RecvmsgBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecvRechargeEx()
        {
                                    
        }

        /// <summary>
        /// 收到网络消息的回调
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool onRecv()
        {
            var rsp = new FishStructs.RechargeResponeEx(msgdata);
            EventSystem.sendEvent(Event_Commen.recvRechargeEx, rsp);
            return true;
        }
    }
}
