/*
 * The constructor prepares no msg. The request is built only when Request is called, which reads
 * the uin at that moment and sends to the game server.
 */
using ValbeRo;
using UnityEngine;
using QWData;

/************************************************************************/
/*   请求用户赠送状态                                                                     */
/************************************************************************/
namespace DaldaDor
{
    public class ReqUserPresentInfo : ReqmsgBase
	{
        public ReqUserPresentInfo()
        {
            
        }

        public void Request()
        {
            FishStructs.protoUserPresentInfoRequest req = new FishStructs.protoUserPresentInfoRequest();
			req.uin = DataModule<DataUser>.instance.uin;
            send(req, SEVER_TYPE.GAME_SERVER);
        }
    }
}
