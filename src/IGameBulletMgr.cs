/*
 * Creates a bullet for a seat from a resource name, and reports bullet counts for a seat or for
 * self.
 */
using UnityEngine;

public interface IGameBulletMgr
{
    int getCount(UserSeat seat);
    int getSelfCount();
    Bullet createBullet(UserSeat seat, string bullerRes);
}
