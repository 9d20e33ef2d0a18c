/*
 * Builds a player picture request with an empty data field and, unlike the other requests here, no
 * uin. It is stored in msg at construction.
 */
using ValbeRo;
using UnityEngine;
using QWData;

/************************************************************************/
/*   强制获取图片                                                                   */
/************************************************************************/
namespace DaldaDor
{ 
	public class ReqUserPicture : ReqmsgBase
	{
        public ReqUserPicture()
        {
            FishStructs.GetPlayerPicRequest req = new FishStructs.GetPlayerPicRequest();
            req.data = string.Empty;
            msg = req;
        }
    }
}
