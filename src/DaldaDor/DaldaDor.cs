/*
 * Sends a common-dictionary request to the game server and turns the reply into an event.
 * ReqtDictCommen.sendReq builds a fresh request for each call. RecvtDictCommen parses the response
 * bytes and broadcasts the entry list on Event_Commen.recvDictCommen, where DictCommenManager
 * caches it.
 */
using UnityEngine;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvtDictCommen : RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.protoCommonDictResponse cdRep = new FishStructs.protoCommonDictResponse(msgdata);
            EventSystem.sendEvent(Event_Commen.recvDictCommen, cdRep.vecDictCommon);
            return true;
        }
    }

    public class ReqtDictCommen : ReqmsgBase
    {
        FishStructs.protoCommonDictRequest req = new FishStructs.protoCommonDictRequest();

        private void sendRequest(uint typeId)
        {
            req.uin = DataUser.instance.uin;
            req.id = typeId;
            // MD5(uin + key + id) needs the server's key, which the client does not hold.
            req.sign = string.Empty;
            send(req, SEVER_TYPE.GAME_SERVER);
        }

        public static void sendReq(uint typeId)
        {
            ReqtDictCommen msg = new ReqtDictCommen();
            msg.sendRequest(typeId);
        }
    }
}
