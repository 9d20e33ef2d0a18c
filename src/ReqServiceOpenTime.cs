/*
 * Sends the newer customer-service request with the channel and uin to the game server and shows
 * the wait window.
 */
using QWData;
using ValbeRo;

/*
    请求新版客服系统 
*/
public class ReqServiceOpenTime : ReqmsgBase
{
    public void req()
    {
        var msg = new FishStructs.protoNewCustomerRequest();
        msg.channel = Singleton<ClientInfo>.instance.channel;
        msg.uin = DataModule<DataUser>.instance.uin;
        send(msg,SEVER_TYPE.GAME_SERVER);
        WaitWindow.instance.show();
    }
}
