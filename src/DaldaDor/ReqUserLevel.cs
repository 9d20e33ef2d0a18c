using ValbeRo;

namespace DaldaDor
{
    public class ReqUserLevel : ReqmsgBase
    {
        public ReqUserLevel()
        {
            FishStructs.protoUserLevelRequest req = new FishStructs.protoUserLevelRequest();
            req.uin = QWData.DataModule<QWData.DataUser>.instance.uin;
            msg = req;
        }

        public void sendReq()
        {
            // Only the target server is given; the message is built by the constructor.
            send(SEVER_TYPE.GAME_SERVER);
        }

        public static void sendRequest()
        {
            ReqUserLevel req = new ReqUserLevel();

            req.sendReq();
        }
    }
}
