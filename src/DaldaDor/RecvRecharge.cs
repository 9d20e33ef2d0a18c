/*
 * Handles the recharge reply by parsing the message data into a RechargeRespone. It hands the
 * whole object to the account manager through SetRechargeRespone instead of raising an event, and
 * always returns true.
 */
using QWData;
using ValbeRo;
using UnityEngine;
using System.Runtime.CompilerServices;

namespace DaldaDor
{
    public class RecvRecharge : ValbeRo.RecvmsgBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecvRecharge()
        {
                                    
        }

        /// <summary>
        /// 收到网络消息的回调
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool onRecv()
        {
            var rsp = new FishStructs.RechargeRespone(msgdata);
            ManagerBase<AccountManger, IAccountManger>.instance.SetRechargeRespone(rsp);
            return true;
        }
    }
}
