/*
 * Contract for one player in a room: seat, uin and name, coin, score and diamond balances, levels,
 * current gun and skin, and lock-on state. isSelf marks the local player.
 */
using System.Timers;
using FishStructs;
using QWData;
using LanvoVex;

namespace QWData
{ 
    public interface IRoomUser
    {
        UserSeat seat {
            get; set;
        }
        bool isSelf { get; }
        uint uin
        {
            get;
        }
        uint coin {
            get;
            set;
        }
        uint score {
            get;
            set;
        }
        string name {
            get;
        }
        uint diamond
        {
            get;
            set;
        }
        uint gunid
        {
            get;
            set;
        }
        SeatGunType gunType
        {
            get;
            set;
        }
        SeatGunSkinType gunSkinType
        {
            get;
            set;
        }
        
        uint userLevel {
            get;
            set;
        }
        uint vipLevel {
            get;
            set;
        }
        tDictGun curGun { get; }
        /// <summary>
        /// canShoot is the check that goes with shoot, which returns an int result.
        /// </summary>
        bool canShoot();
        int shoot();
        /// <summary>
        /// The amount and the returned balance are both unsigned, so a negative amount cannot be
        /// passed through this call.
        /// </summary>
        uint addBalance(uint amount);
        uint curBalance { get; }
        uint userLottery { get; }
        uint lockFishId { get; set; }
        bool isLocking { get; set; }
        UserGunSkin gunSKin{ get; }
        bool showGunButton { get; set; }
        bool isLeft { get; set; }
    }
}
