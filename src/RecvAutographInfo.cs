/*
 * Decodes an account-info query response and hands the whole packet to the account manager's
 * SetAutographInfo.
 */
using UnityEngine;
using FishStructs;

public class RecvAutographInfo : ValbeRo.RecvmsgBase
{

    override protected bool onRecv()
    {
        protoQueryAcctInfoResponse pkt = new protoQueryAcctInfoResponse(msgdata);
        
        ValbeRo.ManagerBase<ValbeRo.AccountManger, ValbeRo.IAccountManger>.instance.SetAutographInfo(pkt);

        return true;
    }

}
