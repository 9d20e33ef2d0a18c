/*
 * Points-race contract that pairs Req methods with OnRecv handlers for the info and rank protocol
 * messages, and also handles status notifies, the room id to enter and the rank panel.
 */
using FishStructs;
using QWData;
using UnityEngine;

namespace ValbeRo
{
    public interface IPointsRaceManager
    {
        bool FirstReqHistory { get; set; }

        uint GetEnterRoomId();

        void ShowPointsRaceRankPanel();

        void OnRecvPointsRaceStatusNotify(protoPonitCompeteStatusNotify msg);

        void ReqPointsRaceInfo();

        void OnRecvPointsRaceInfo(protoHallCompeteInfoResponse msg);

        /// <summary>
        /// Called with no arguments, this requests schedule 0 with the in-activity rank type.
        /// </summary>
        void ReqPointsRaceRank(int scheduleId = 0, PointsRaceRankType type = PointsRaceRankType.RankInActivity);

        void OnRecvPointsRaceRank(protoHallCompeteRankResponse msg);
    }
}
