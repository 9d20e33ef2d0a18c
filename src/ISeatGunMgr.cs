/*
 * Seat gun contract: it loads a gun for a room user and aims it by raw components or by a 2D or 3D
 * world position. It shoots with an order number, switches gun type, and reports the current and
 * previous types.
 */
using UnityEngine;

public interface ISeatGunMgr
{
    SeatGunType curSeatGunType
    {
        get;
    }

    SeatGunType preSeatGunType
    {
        get;
    }

    void loadGun(QWData.IRoomUser user);
    /// <summary>
    /// force defaults to false on each of the three setDirect overloads.
    /// </summary>
    void setDirect(float x, float y, bool force = false);
    void setDirect(Vector2 worldPos, bool force = false);
	void setDirect(Vector3 worldPos, bool force=false);
	void setDuration(float duration);
	bool isSelf { get; set; }
	void shoot(uint order = 0u);
    Vector3 getDirect();
    void clear();
    void changeSeatGun(SeatGunType type);
    bool isLockFish { get; set; }
}
