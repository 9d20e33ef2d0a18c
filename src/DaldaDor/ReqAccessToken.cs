/*
 * Builds a shop-login request carrying the current uin and keeps it in msg. The uin is read at
 * construction, so an instance made while DataUser is cleared carries zero.
 */
using ValbeRo;
using UnityEngine;
using QWData;

/************************************************************************/
/*   大厅与游戏交互 商城登录                                                                   */
/************************************************************************/
namespace DaldaDor
{ 
	public class ReqAccessToken : ReqmsgBase
	{
        public ReqAccessToken()
        {
            FishStructs.GiftShopLoginRequest req = new FishStructs.GiftShopLoginRequest();
            req.uin = DataModule<DataUser>.instance.uin;
            msg = req;
        }
    }
}
