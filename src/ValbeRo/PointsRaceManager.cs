/*
 * Holds the client's points race state: the room id, the rooms the player has entered and whether
 * a race is running. Server pushes and responses come in through the OnRecv handlers, which store
 * this state and send UI events: the status change in the hall for hall screens, and the status
 * change in game for the in-game panel. Rank requests send the room id stored from the info
 * response. Rank replies are split into current-rank and history events by their type field.
 */
using System;
using System.Collections.Generic;
using FishStructs;

namespace ValbeRo
{
    

    public class PointsRaceManager : MonoManagerBase<PointsRaceManager, IPointsRaceManager>, IPointsRaceManager
    {
        /// <summary>
        /// The room id from the last info response; it is sent with every rank request.
        /// </summary>
        private uint _roomID;
        /// <summary>
        /// The last entry of the entered-room list from the info response; GetEnterRoomId returns
        /// it.
        /// </summary>
        private uint _enterRoomId;
        /// <summary>
        /// Written both by status pushes and by CompareTime, and read by ShowPointsRaceRankPanel.
        /// </summary>
        private QWData.PointsRaceStatus _raceStatus;
        /// <summary>
        /// Replaced by each status push and by each info response.
        /// </summary>
        private List<uint> _enterRoomIds;
        /// <summary>
        /// Set by the history window when it is enabled and cleared after the next history reply,
        /// so only that one reply is marked as first.
        /// </summary>
        public bool FirstReqHistory{ get; set;}

        #region 收包处理
        public void OnRecvPointsRaceStatusNotify(protoPonitCompeteStatusNotify msg)
        {
            // The status and the room list are stored before the switch, so the in-game check
            // below reads the new values.
            _raceStatus = (QWData.PointsRaceStatus)msg.status;
            _enterRoomIds = msg.enterRoomIds;
            switch (_raceStatus)
            {
                case QWData.PointsRaceStatus.RaceStart:
                    // Only a race start opens the match notify window; every other status just
                    // reports the race as off in the hall.
                    WindowManager.GlobalCreateWindow<MatchNotifyWindow>();
                    EventSystem.sendEvent(Event_UI.PointsRaceStatusChangeInHall, true);
                    break;
                default:
                    EventSystem.sendEvent(Event_UI.PointsRaceStatusChangeInHall, false);
                    break;
            }
          
            // The in-game panel is updated only while a GameController instance exists.
            if (!SystemObjectEx.IsNullOrDestroyed(GameController.instance))
            {
                ShowPointsRaceRankPanel();
            }

        }

        //显示排位赛内的排行榜，
        public void ShowPointsRaceRankPanel()
        {
            var curRoomId = QWData.DataModule<QWData.DataGame>.instance.room.roomId;
            // In game, the race counts as running only when it has started and the current room is
            // one of the entered rooms; in every other case false is sent.
            switch (_raceStatus)
            {
                case QWData.PointsRaceStatus.RaceStart:
                    {
                        if (!_enterRoomIds.Contains(curRoomId))
                        {
                            EventSystem.sendEvent(Event_UI.PointsRaceStatusChangeInGame, false);
                        }
                        else
                        {
                            EventSystem.sendEvent(Event_UI.PointsRaceStatusChangeInGame, true);
                        }
                    }
                    break;
                default:
                    EventSystem.sendEvent(Event_UI.PointsRaceStatusChangeInGame, false);
                    return;
            }
        }

        public void ReqPointsRaceInfo()
        {
            DaldaDor.ReqPointsRaceInfo req = ReqmsgBase.getNewItem<DaldaDor.ReqPointsRaceInfo>();
            req.Req();
        }

        public void OnRecvPointsRaceInfo(protoHallCompeteInfoResponse msg)
        {
            this._roomID = msg.roomId;
            this._enterRoomIds = msg.enterRoomIds;
            var count = (uint)msg.enterRoomIds.Count;
            // For example, ids [3, 5, 7] give a count of 3, so 7 is stored; an empty list keeps
            // the previous entered room and skips the reward list updates.
            if (count>0)
            {
                this._enterRoomId = msg.enterRoomIds[(int) (count - 1)];

                QWData.DataModule<QWData.DataPointsRace>.instance.GetAllRoomRewardList( msg.rewardRoomIds);
                QWData.DataModule<QWData.DataPointsRace>.instance.GetCurRewardList( msg.curRewardRoomId);
            }
            
            CompareTime(msg.beginTime, msg.svrTime);
        }

        //beginTime正数为小于开始时间，负数为已开始,--为关闭
        private void CompareTime(uint begintime, uint sertime)
        {
            // A begin time of zero sets the status to ended, and no RecvPointsRaceInfo event is
            // sent.
            if (begintime == 0)
            {
                _raceStatus = QWData.PointsRaceStatus.RaceEnd;
                EventSystem.sendEvent(Event_UI.PointsRaceStatusChangeInHall, false);
            }
            else
            {
                var beginTimeDateTime = GlobalTool.UnixTimestampToDateTime(begintime);
                var serDateTime = GlobalTool.UnixTimestampToDateTime(sertime);
                // Begin time minus server time: begin 1000 with server 900 gives +100 s, so the
                // race has not started and the status becomes RaceEnd; begin 900 with server 1000
                // gives -100 s, so the race is running.
                var timeIn = beginTimeDateTime - serDateTime;
                //未开始
                if (timeIn.TotalSeconds > 0)
                {
                    _raceStatus = QWData.PointsRaceStatus.RaceEnd;
                    EventSystem.sendEvent(Event_UI.PointsRaceStatusChangeInHall, false);
                }
                else
                {

                    _raceStatus = QWData.PointsRaceStatus.RaceStart;
                    EventSystem.sendEvent(Event_UI.PointsRaceStatusChangeInHall, true);

                }

                // Listeners get the signed TimeSpan itself, which is positive before the start.
                EventSystem.sendEvent(Event_UI.RecvPointsRaceInfo, timeIn);

            }
        }

        public void ReqPointsRaceRank(int scheduleId = 0 , QWData.PointsRaceRankType type = QWData.PointsRaceRankType.RankInActivity)
        {
            DaldaDor.ReqPointsRaceRank req = ReqmsgBase.getNewItem<DaldaDor.ReqPointsRaceRank>();
            // Sends the room id from the last info response; if no info response has arrived yet,
            // the field still holds its default of 0.
            req.Req(this._roomID, scheduleId , (int) type);
        }

        public void OnRecvPointsRaceRank(protoHallCompeteRankResponse msg)
        {
            // Type 0 is the current race rank and goes out as RecvCurPointsRaceRank with the raw
            // rank list; any other type is a history page for the history window.
            if (msg.type == 0)
            {
                QWData.CurPointsRaceRank data = new QWData.CurPointsRaceRank();
                data.rank = (int) msg.rank;
                data.score = (int)msg.score;
                data.rankList = msg.vecRank;
                EventSystem.sendEvent(Event_UI.RecvCurPointsRaceRank, data);
            }
            else
            {
                QWData.PointsRaceHistoryInfo data = new QWData.PointsRaceHistoryInfo();
                data.isFirstTimeRecvHistory = FirstReqHistory;
                data.scheduleId = (int) msg.scheduleId;
                data.score = (int)msg.score;
                data.rank = (int)msg.rank;
                data.endTime = msg.endTime;
                data.beginTime = msg.beginTime;
                // The history list is converted by the data module before it is sent, unlike the
                // raw list in the current-rank branch.
                data.rankList = QWData.DataModule<QWData.DataPointsRace>.instance.TransformRankList( msg.vecRank);
                // The flag is cleared after it is copied, so replies to later arrow requests don't
                // reset the window's schedule bound.
                FirstReqHistory = false;
                EventSystem.sendEvent(Event_UI.RecvPointsRaceRank, data);
            }
        }

        public uint GetEnterRoomId()
        {
            return _enterRoomId;
        }
        #endregion
    }


}
