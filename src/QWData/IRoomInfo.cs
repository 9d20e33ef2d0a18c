/*
 * Contract for the current room: its id and type, users looked up by uin or seat, users joining
 * and leaving, and gun configuration queries for the local player.
 */
using System.Collections.Generic;
using FishStructs;
using QWData;
using LanvoVex;

namespace QWData
{
    public interface IRoomInfo
    {
        uint roomId {
            get;
            set;
        }
        bool isMatch { get; }
        RoomType roomType { get; }
        IRoomUser getUserByUin(uint uin);
        IRoomUser getUserBySeat(UserSeat seatid);
        IRoomUser getSelf();
        void addUser(RoomUser user);
        void userLeave(uint uin);
        bool showLottery { get; }
        /// <summary>
        /// Next and previous take the current gun and return a neighbouring entry. The Limit
        /// variants take a gun level as their argument.
        /// </summary>
        tDictGun getSelfNextGun(tDictGun gun);
        tDictGun getSelfPreGun(tDictGun gun);
        tDictGun getSelfMinGun();
        tDictGun getSelfMaxGun();
        tDictGun getSelfLimitMaxGun(int theGunLevel);
        List<tDictGun> getSelfLimitGun(int theGunLevel);

        /// <summary>
        /// Equipped skin types are stored and read back per user uin.
        /// </summary>
        void AddUserEquip(uint uin, SeatGunSkinType type);
        SeatGunSkinType GetUserEquip(uint uin);
    }
}
