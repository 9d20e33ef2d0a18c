/*
 * Parses the dole-info reply from msgdata and hands its alms count and money to
 * DoleManager.setDoleInfo.
 */
using UnityEngine;
using ValbeRo;

namespace DaldaDor
{
    public class RecvDoleInfo : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.AccountALMSInfoRespone respone = new FishStructs.AccountALMSInfoRespone(msgdata);
            DoleManager.instance.setDoleInfo(respone.alms, respone.money); 
            return true;
        }
    }
}
