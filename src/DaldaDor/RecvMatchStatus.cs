/*
 * Applies a pushed status change to one cached room. When the new-match switch is off it does
 * nothing. When the room is unknown it asks for a fresh list instead. Otherwise it updates times,
 * head count and status, then broadcasts the room.
 */
using FishStructs;
using System;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvMatchStatus : ValbeRo.RecvmsgBase
    {
        protected override bool onRecv()
        {
            protoChallengeStatusNotify msg = new protoChallengeStatusNotify(this.msgdata);

            MatchRoomType type = GlobalTool.getEnumValue((int)msg.roomType, MatchRoomType.None);

            MatchRoomData data = QWData.DataModule<QWData.DataMatch>.instance.getMatchRoomData(
                (int)msg.roomId, (int)msg.scheduleId, type);

            if (!QWData.DataModule<QWData.DataSwitch>.instance.SwitchFlag(SwitchDefine.NEW_MATCH, false))
                return true;

            // An unknown room means the local list is stale, so a new list for this type is
            // requested rather than building the entry here.
            if (data == null)
            {
                ValbeRo.MonoManagerBase<ValbeRo.MatchManager, ValbeRo.IMatchManager>.instance.notify();
                ValbeRo.MonoManagerBase<ValbeRo.MatchManager, ValbeRo.IMatchManager>.instance.queryMatchList(type);
                return true;
            }

            data.beginTime = DateTime.Parse(msg.beginTime);
            data.duration = (int)msg.duration;
            data.recvTime = DateTime.Now;

            // For example, 12 entrants in a room whose maxNumber is 50 gives "12/50".
            data.people = string.Format("{0}/{1}", msg.number, data.maxNumber);

            data.roomType = type;

            data.status = (MATCH_STATUS)msg.status;

            // A match that has just begun is followed by a fresh list request for its type.
            if (msg.status == (int)MATCH_STATUS.MATCH_BEGIN)
                ValbeRo.MonoManagerBase<ValbeRo.MatchManager, ValbeRo.IMatchManager>.instance.queryMatchList(type);

            EventSystem.sendEvent(Event_Commen.recvMatchStatus, data);

            return true;
        }
    }
}
