/*
 * Shooting contract: reqShoot returns a GameShootManager.RESULT, reqCatch takes a point and an
 * order number, and lastShootTime can be read and written.
 */
using UnityEngine;


public interface IGameShootManager
{
    void initGame();
    void reqCatch(Vector3 point, uint order);
    GameShootManager.RESULT reqShoot();
    long lastShootTime { get; set; }
}
