/*
 * Seat contract: initialized with a UserSeat, it tracks the occupant's uin and the seat's gun. It
 * also exposes anchor points for coins, diamonds, score, bomb coins, gun, lottery, column, here
 * and notices.
 */
using UnityEngine;

public interface ISeatInfo
{
    UserSeat seat { get;}
    void init(UserSeat userSeat);
    uint uin { get; set; }
    Vector3 coinPoint { get;}
    Vector3 diamondPoint { get;}
    Vector3 scorePoint { get;}
    Vector3 bombCoinPoint { get;}
    Vector3 gunPoint { get; set; }

	Vector3 LotteryPoint { get; set; }

    Vector3 columnPoint { get; }
    Vector3 herePoint { get; }
    Vector3 notifyPoint { get;}
    ISeatGunMgr theGun { get; }
    void clear();
    /// <summary>
    /// user defaults to null for both showUserScore and showUserLevel.
    /// </summary>
    void showUserScore(QWData.IRoomUser user = null);
    void showUserLevel(QWData.IRoomUser user = null);
    void ShowChangeGun();
}
