/*
 * Sends the sign-in info request to the game server. Each sendReq call builds a new sender whose
 * request carries the current user's uin.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    public class ReqActivitySignInV2Info : ReqmsgBase
    {
        private protoSigninInfoRequest req = new protoSigninInfoRequest();

        private void sendRequest()
        {
            req.uin = DataUser.instance.uin;
            send(req, SEVER_TYPE.GAME_SERVER);
        }

        public static void sendReq()
        {
            var function = new ReqActivitySignInV2Info();
            function.sendRequest();
        }
    }
}
