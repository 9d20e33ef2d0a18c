/*
 * Looks up seat info by UserSeat, by uin, or for the local player.
 */
using UnityEngine;

public interface IUserSeatMgr
{
    ISeatInfo getUserSeat(UserSeat seat);
    ISeatInfo getUserSeat(uint uin);
    ISeatInfo getSelfSeat();
}
