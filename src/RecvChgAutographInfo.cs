/*
 * Decodes the hall account-info update response and passes the packet unchanged to the account
 * manager's RecvChgAutographInfo.
 */
using UnityEngine;
using FishStructs;

public class RecvChgAutographInfo : ValbeRo.RecvmsgBase
{

    override protected bool onRecv()
    {
        protoHallUpdateAcctInfoResponse pkt = new protoHallUpdateAcctInfoResponse(msgdata);

        ValbeRo.ManagerBase<ValbeRo.AccountManger, ValbeRo.IAccountManger>.instance.RecvChgAutographInfo(pkt);

        return true;
    }   
}
