/*
 * Offers two routes to the same gift status request. The constructor prepares it in msg, while req
 * builds a fresh one and sends it to the game server itself.
 */
using ValbeRo;
using UnityEngine;
using QWData;

/************************************************************************/
/*   查询新手礼包领取状态                                                                   */
/************************************************************************/
namespace DaldaDor
{ 
	public class ReqQueryNewUserGift : ReqmsgBase
	{
        public ReqQueryNewUserGift()
        {
            FishStructs.protoNewUserGiftStatusRequest req = new FishStructs.protoNewUserGiftStatusRequest();
            req.uin = DataModule<DataUser>.instance.uin;
            msg = req;
        }

        public void req()
        {
            // The uin is read again here, so req uses the current user even if the object was
            // constructed earlier.
            FishStructs.protoNewUserGiftStatusRequest req = new FishStructs.protoNewUserGiftStatusRequest();
            req.uin = DataModule<DataUser>.instance.uin;

            this.send(req, SEVER_TYPE.GAME_SERVER);
        }
    }
}
