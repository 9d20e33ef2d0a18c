/*
 * Decodes the user currency response and hands the whole decoded object to the account manager
 * instead of copying fields here. Any mapping of those fields therefore lives in the manager.
 */
using ValbeRo;
using QWData;
using LitJson;
using UnityEngine;

/************************************************************************/
/*  用户资产信息   (每次进入游戏服就重新请求该包获得账户信息)                                                                  */
/************************************************************************/
namespace DaldaDor
{
    public class RecvUserCurrency : RecvmsgBase
    {

        protected override bool onRecv()
        {
            FishStructs.UserCurrencyRespone rsp = new FishStructs.UserCurrencyRespone(msgdata);
            ManagerBase<AccountManger, IAccountManger>.instance.SetUserCurrencyRespone(rsp);
            return true;
        }
    }

}
