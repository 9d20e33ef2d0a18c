/*
 * Sends a room-list request for one room type to the game server, building a new request object on
 * each call.
 */
namespace DaldaDor
{
    using QWData;
    using FishStructs;

    public class ReqMatchList : ValbeRo.ReqmsgBase
    {
        private protoChallengeListRequest _msg = new protoChallengeListRequest();

        private void sendReq(MatchRoomType room)
        {
            // RecvMatchList casts this flag back to the room type.
            _msg.roomFlag = (uint)room;
            this.send(_msg, ValbeRo.SEVER_TYPE.GAME_SERVER);
        }

        public static void SendReq(MatchRoomType room)
        {
            ReqMatchList msg = new ReqMatchList();
            msg.sendReq(room);
        }
    }
}
