/*
 * Builds an order broadcast request holding only the current user's uin. The uin is read from
 * DataUser when the object is constructed and kept in msg.
 */
using ValbeRo;
using UnityEngine;
using QWData;

/************************************************************************/
/*   订单播报                                                                   */
/************************************************************************/
namespace DaldaDor
{ 
	public class ReqOrderBroadCast : ReqmsgBase
	{
        public ReqOrderBroadCast()
        {
            FishStructs.OrderBroadcastRequest req = new FishStructs.OrderBroadcastRequest();
            req.uin = DataModule<DataUser>.instance.uin;
            msg = req;
        }
    }
}
