/*
 * Notice display contracts: the base shows a message string. The seat variant adds a user-based
 * show and a clear per seat, and the ticket variant shows by uin, score and gun level.
 */
using UnityEngine;

public interface IShowNotifyMgr
{
    void show(string msg);
}

public interface IShowSeatNotifyMgr : IShowNotifyMgr
{
    void show();
    void show(QWData.IRoomUser user);
    void clear(UserSeat seat);
}

public interface IShowTicketInfoMgr : IShowNotifyMgr
{
    void show(uint uin, int score, int gunLevel);
}
