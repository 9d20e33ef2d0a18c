/*
 * Builds a switch request carrying the client's source, version and channel, and sends it to the
 * update server when req is called.
 */
using ValbeRo;

namespace DaldaDor
{
    public class ReqUpdateSwitchFlag : ReqmsgBase
    {

        public void req()
        {
            FishStructs.UpdateSvrSwitchRequest pkt = new FishStructs.UpdateSvrSwitchRequest();
            pkt.source = ClientInfo.instance.source;
            pkt.version = ClientInfo.instance.verCode;
            pkt.channel = ClientInfo.instance.channel;
            send(pkt, SEVER_TYPE.UPDATE_SERVER);
        }
    }
}
