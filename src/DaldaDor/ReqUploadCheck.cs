/*
 * Sends a request carrying the current player's uin to the game server.
 */
using ValbeRo;
using UnityEngine;

namespace DaldaDor
{
    public class ReqUploadCheck : ReqmsgBase
    {
        private FishStructs.protoReqGetUploadToken req = new FishStructs.protoReqGetUploadToken();

        private void sendRequest()
        {
            req.uin = QWData.DataModule<QWData.DataUser>.instance.uin;

            send(req, SEVER_TYPE.GAME_SERVER);
        }

        /// <summary>
        /// Builds a new instance per call, so each send fills and sends its own request object.
        /// </summary>
        public static void sendReq()
        {
            ReqUploadCheck req = new ReqUploadCheck();

            req.sendRequest();
        }
    }
}
