/*
 * Sends the entered gift code, together with the current user's uin, to the game server for
 * exchange.
 */
using QWData;
using ValbeRo;

namespace DaldaDor
{
    public class ReqCdKeyExchange : ReqmsgBase
    {
        public void req(string value)
        {
            var request = new FishStructs.protoUseGiftRequest();

            request.uin = DataModule<DataUser>.instance.uin;
            request.key = value;

            send(request, SEVER_TYPE.GAME_SERVER);
        }
    }
}
