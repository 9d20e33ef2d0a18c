/*
 * Decodes a shop-login response from msgdata and passes its token to the shared account manager.
 * The handler returns true whatever the token holds.
 */
using ValbeRo;
using QWData;
using LitJson;
using UnityEngine;

/************************************************************************/
/*   大厅与游戏交互 商城登录                                                                   */
/************************************************************************/
namespace DaldaDor
{
    public class RecvAccessToken : RecvmsgBase
    {

        protected override bool onRecv()
        {
            FishStructs.GiftShopLoginResponse rsp = new FishStructs.GiftShopLoginResponse(msgdata);
            ManagerBase<AccountManger, IAccountManger>.instance.SetAccessToken(rsp.token);
            return true;
        }
    }
}
