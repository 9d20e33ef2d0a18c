using ValbeRo;

namespace DaldaDor
{
    public class ReqUserLevel : ReqmsgBase
    {
        public void sendReq()
        {
            // The request has no body; only the target server is given.
            send(SEVER_TYPE.GAME_SERVER);
        }

        public static void sendRequest()
        {
            ReqUserLevel req = new ReqUserLevel();

            req.sendReq();
        }
    }
}
