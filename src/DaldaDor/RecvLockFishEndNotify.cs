/*
 * Handles a user's lock-on end notice and raises LockSkillEnd with fish id 0 for any uin.
 */
using FishStructs;
using QWData;
using ValbeRo;
namespace DaldaDor
{
    public class RecvLockFishEndNotify : RecvmsgBase
    {
        public RecvLockFishEndNotify()
            : base()
        {
        }

        protected override bool onRecv()
        {
            protoUserTrackSkillEndNotify ev = new protoUserTrackSkillEndNotify(msgdata);
            IRoomUser roomUser = DataModule<DataGame>.instance.room.getUserByUin(ev.uin);
            // Only another user found in the room has their lock state cleared here; the local
            // player's state is left alone, and only the event reaches them.
            if (!SystemObjectEx.IsNullOrDestroyed(roomUser) && ev.uin != DataModule<DataUser>.instance.uin)
            {
                roomUser.isLocking = false;
                roomUser.lockFishId = 0;
            }
            LockFishData data = new LockFishData();
            data.fishInsId = 0;
            data.uin = ev.uin;
            EventSystem.sendEvent(Event_GAME.LockSkillEnd, data);
            return true;
        }
    }
}
