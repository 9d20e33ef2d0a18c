/*
 * Handles a user's lock-on start notice and raises LockSkillStart carrying the locked fish
 * instance id and the uin.
 */
using FishStructs;
using QWData;
using ValbeRo;
namespace DaldaDor
{
    public class RecvLockFishStartNotify : RecvmsgBase
    {
        public RecvLockFishStartNotify()
            : base()
        {
        }

        protected override bool onRecv()
        {
            protoUserTrackFishNotifySync ev = new protoUserTrackFishNotifySync(msgdata);
            IRoomUser roomUser = DataModule<DataGame>.instance.room.getUserByUin(ev.uin);
            // Only another user found in the room gets the locking flag and fish id; the local
            // player is not updated here.
            if (!SystemObjectEx.IsNullOrDestroyed(roomUser) && ev.uin != DataModule<DataUser>.instance.uin)
            {
                roomUser.isLocking = true;
                roomUser.lockFishId = ev.fishInsId;
            }
            LockFishData data = new LockFishData();
            data.fishInsId = ev.fishInsId;
            data.uin = ev.uin;
            EventSystem.sendEvent(Event_GAME.LockSkillStart, data);
            // The result comes from the base handler, unlike the end notice, which returns true.
            return base.onRecv();
        }
    }
}
