/*
 * Applies an energy-gun notice to one seat. When timeLeft is zero or less, the energy state ends:
 * if the gun is still Energy, it returns to its previous gun type and the energy effect
 * disappears. When timeLeft is positive, the energy text is shown for the seat's user and the gun
 * switches to Energy. Both branches pass timeLeft divided by 1000 to setDuration, and both return
 * false when the seat can't be resolved.
 */
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvEnergyGun : RecvmsgBase
    {
        public RecvEnergyGun()
            : base()
        {

        }

        protected override bool onRecv()
        {
            var result = new protoDoubleRewardNotice(msgdata);

            if (result.timeLeft <= 0)
            {
                // Seat ids that are not valid enum values fall back to UserSeat.Unknow.
                var seat = GlobalTool.getEnumValue<UserSeat>(result.seatId, UserSeat.Unknow);
                var theSeat = GameController.getUserSeat(seat);
                if (SystemObjectEx.IsNullOrDestroyed(theSeat))
                    return false;

                // Only a gun still in Energy mode is restored, so a gun that already switched
                // keeps its current type.
                if (theSeat.theGun.curSeatGunType == SeatGunType.Energy)
                {
                    theSeat.theGun.changeSeatGun(theSeat.theGun.preSeatGunType);
                    GameController.getSceneMgr().EnergyEffectMgr.disappear(theSeat);
                }

                theSeat.theGun.setDuration(result.timeLeft / 1000);
                return true;
            }
            else
            {
                var seat = GlobalTool.getEnumValue<UserSeat>(result.seatId, UserSeat.Unknow);
                var theSeat = GameController.getUserSeat(seat);
                if (SystemObjectEx.IsNullOrDestroyed(theSeat))
                    return false;

                var user = DataModule<DataGame>.instance.room.getUserBySeat(seat);
                // The user is looked up by seat for the energy text only. The gun switch below
                // does not depend on it.
                ControllerBase<GameController>.instance.showTextMgr.energyMgr.show(user);
                theSeat.theGun.changeSeatGun(SeatGunType.Energy);

                theSeat.theGun.setDuration(result.timeLeft / 1000);
                return true;

            }
        }
    }
}
