/*
 * Replays another user's shot. It finds the room user and calls shoot() on it. Then, if a
 * GameController exists and the user has a seat, it aims that seat's gun, fires it, and raises
 * userChgBalance.
 */
using FishStructs;
using QWData;
using ValbeRo;
using UnityEngine;

namespace DaldaDor
{
    /// <summary>
    /// 成员开枪
    /// </summary>
    public class RecvUserShoot : RecvmsgBase
    {
        public RecvUserShoot()
            : base()
        {
        }

        protected override bool onRecv()
        {
            ShootRespone respone = new ShootRespone(msgdata);
            if (respone == null)
            {
                return false;
            }
            IRoomUser user = DataModule<DataGame>.instance.room.getUserByUin(respone.uin);
            if (user == null)
            {
                return false;
            }
            // This runs before the controller and seat checks, so the user's state is updated even
            // when no gun gets fired.
            user.shoot();

            if (ControllerBase<GameController>.instance == null)
            {
                return false;
            }

            ISeatInfo seat = GameController.getUserSeat(respone.uin);
            if (seat.IsNullOrDestroyed())
            {
                return false;
            }

            // Coordinates arrive scaled by 10000; for example, x = 5000 becomes 0.5.
            seat.theGun.setDirect(new Vector3(respone.x / 10000f, respone.y / 10000f, 0f), false);
            seat.theGun.shoot(0u);
            // Raised only on the path where the gun was actually fired.
            EventSystem.sendEvent(Event_GAME.userChgBalance, respone.uin);
            return true;
        }
    }

}
