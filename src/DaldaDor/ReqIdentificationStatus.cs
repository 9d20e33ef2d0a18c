/*
 * Builds an ID-info query once, in the constructor, and sends that same stored message each time
 * req is called.
 */
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class ReqIdentificationStatus : ReqmsgBase
    {
        public ReqIdentificationStatus()
        {
            // The uin is read at construction, so if the current user changes later, req still
            // sends the earlier uin.
            protoHallQueryIdInfoRequest req = new protoHallQueryIdInfoRequest();
            req.uin = DataModule<DataUser>.instance.uin;
            msg = req;
        }

        public void req()
        {
            send(msg, SEVER_TYPE.GAME_SERVER);
        }
    }
}
