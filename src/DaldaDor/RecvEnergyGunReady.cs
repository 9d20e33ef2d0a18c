/*
 * Reacts to an energy-ready notice by resolving the seat from seatId and the fish from fishInsId.
 * It then makes the energy effect appear between the fish's position and the seat's gun point. If
 * either lookup fails, nothing is shown and the handler returns false.
 */
using FishStructs;
using ValbeRo;

namespace DaldaDor
{
    public class RecvEnergyGunReady : RecvmsgBase
    {
        public RecvEnergyGunReady()
            : base()
        {

        }

        protected override bool onRecv()
        {
            var result = new protoDoubleRewardReady(msgdata);
            var seat = GlobalTool.getEnumValue<UserSeat>(result.seatId, UserSeat.Unknow);
            var theSeat = GameController.getUserSeat(seat);
            if (SystemObjectEx.IsNullOrDestroyed(theSeat))
                return false;

            var theFish = GameController.getSceneMgr().FishMgr.getFish(result.fishInsId, false);
            if (SystemObjectEx.IsNullOrDestroyed(theFish))
                return false;

            GameController.getSceneMgr().EnergyEffectMgr.appear(theFish.position, theSeat.gunPoint);
            return true;
        }
    }
}
