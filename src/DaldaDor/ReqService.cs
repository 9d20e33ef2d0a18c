/*
 * Sends a customer-service request with the client channel and user uin to the game server, then
 * shows the wait window.
 */
using QWData;
using ValbeRo;
using DaldaDor;

namespace DaldaDor
{
public class ReqService : ReqmsgBase
{
    public void req()
    {
        var msg = new FishStructs.protoCustomerRequest();
        msg.channel = Singleton<ClientInfo>.instance.channel;
        msg.uin = DataModule<DataUser>.instance.uin;
        send(msg,SEVER_TYPE.GAME_SERVER);
		WaitWindow.instance.show();
    }
}
}
