/*
 * Builds a RoomUser from a join message, adds it to the room and raises userJoin with its uin, so
 * listeners can find the user already in the room.
 */
using QWData;
using ValbeRo;

namespace DaldaDor
{
    /// <summary>
    /// 有成员加入房间
    /// </summary>
    public class RecvUserJoin : RecvmsgBase
    {
        public RecvUserJoin()
            : base()
        {
        }

        protected override bool onRecv()
        {
            FishStructs.PlayerJoinRespone respone = new FishStructs.PlayerJoinRespone(msgdata);
            if (respone == null)
            {
                return false;
            }
            RoomUser user = new RoomUser();
            user.uin = respone.uin;
            // The message's bullet value becomes the user's coin, and its score becomes vipLevel.
            user.coin = respone.bullet;
            user.gunid = (uint)respone.gunid;
            // The seat id is converted with UserSeat.Unknow passed as the fallback value.
            user.seat = GlobalTool.getEnumValue<UserSeat>((int)respone.seatid, UserSeat.Unknow);
            user.name = respone.name;
            user.vipLevel = respone.score;
            DataModule<DataGame>.instance.room.addUser(user);
            EventSystem.sendEvent(Event_GAME.userJoin, user.uin);
            return true;
        }
    }
}
