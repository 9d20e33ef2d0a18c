/*
 * Sends the game server a pay-limit query for the current user's uin, always with the fixed type
 * 1016.
 */
using ValbeRo;
using FishStructs;

namespace DaldaDor
{
    public class ReqIPayLimit : ReqmsgBase
    {
        public void Request ()
        {
            protoIappPayLimitRequest msg = new protoIappPayLimitRequest ();
            msg.uin = QWData.DataModule<QWData.DataUser>.instance.uin;
            msg.type = 1016;
            send (msg,SEVER_TYPE.GAME_SERVER);
        }
    }    
}
