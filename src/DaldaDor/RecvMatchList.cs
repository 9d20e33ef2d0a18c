/*
 * Decodes a room-list response, refreshes or creates a cached entry for each room, stores the
 * whole list under its room type, and raises a hall event so open list panels redraw.
 */
using FishStructs;
using System.Collections.Generic;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvMatchList : ValbeRo.RecvmsgBase
    {
        protected override bool onRecv()
        {
            protoChallengeListResponse msg = new protoChallengeListResponse(this.msgdata);
            MatchRoomType type = (MatchRoomType)msg.roomFlag;
            List<MatchRoomData> list = new List<MatchRoomData>();
            foreach (ChallengeRoomData d in msg.roomList)
            {
                // Reusing the cached entry and calling init on it means panels already holding
                // that object see the new values.
                MatchRoomData data = QWData.DataModule<QWData.DataMatch>.instance.getMatchRoomData((int)d.roomId, (int)d.scheduleId, type);
                if (data == null)
                    data = new MatchRoomData(d);
                else
                    data.init(d);

                data.type = type;

                list.Add(data);

                // A room in another list may also be cached under MyGame, so that copy is
                // refreshed too and both panels agree.
                if (type != MatchRoomType.MyGame)
                {
                    MatchRoomData myroomdata = QWData.DataModule<QWData.DataMatch>.instance.getMatchRoomData((int)d.roomId, (int)d.scheduleId, MatchRoomType.MyGame);
                    if (myroomdata != null)
                        myroomdata.init(d);
                }
            }
            QWData.DataModule<QWData.DataMatch>.instance.addMatchList(type, list);

            EventSystem.sendEvent(Event_Hall.recvMatchList, null);

            return true;
        }
    }
}
