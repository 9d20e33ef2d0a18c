/*
 * Decodes the server's total-online notification from the received bytes and passes it to
 * AntiAddictionManager, which updates the anti-addiction state.
 */
using UnityEngine;
using ValbeRo;
using FishStructs;

namespace DaldaDor
{
    public class RecvAntiAddictionStatus : RecvmsgBase
    {
        public RecvAntiAddictionStatus()
        {
            
        }

        protected override bool onRecv()
        {
            protoUserTotalOnlineNotify msg = new protoUserTotalOnlineNotify(msgdata);
            AntiAddictionManager.instance.OnRecvAntiAddictionStatus(msg);
            return true;
        }
    }

}
