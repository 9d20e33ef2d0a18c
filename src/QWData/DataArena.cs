/*
 * Keeps the arena room configurations, loaded by init from the dictionary manager, and maps a room
 * id to the numeric NOTE value that ArenaManager passes to the join call. AreanRankInfoData is the
 * record that ArenaManager fills from a rank response and sends with the rank-info UI event.
 */
using DG.Tweening;
using FishStructs;
using LanvoVex;
using ValbeRo;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace QWData
{
    public class AreanRankInfoData
    {
        public ArenaRankType type;
        public bool isRewardAccepted;
        public long myScore;
        public int myRank;
        public List<NewRankInfoVip> rankList;
    }

    public class DataArena : DataModule<DataArena>
    {
        private List<tdictroom> _areneRoomList;

        public List<tdictroom> GetArenaRoomList
        {
            get
            {
                return _areneRoomList;
            }
        }

        public override void init()
        {
            tdictroom[] rooms = DictManager.instance.getConfigsById<tdictroom>(tdictroom.ItemDefine.ROOM_FLAG, 4);
            _areneRoomList = new List<tdictroom>(rooms);
            // Sorting by ROOM_ID makes GetArenaRoomList return rooms in ascending id order.
            _areneRoomList.Sort((x, y) => x.ROOM_ID.CompareTo(y.ROOM_ID));
        }

        /// <summary>
        /// 获取房间的note
        /// </summary>
        /// <param name="roomID"></param>
        /// <returns></returns>
        public int GetRoomNote(int roomID)
        {
            // Before init runs, or when no room matches, the result is 0.
            if(_areneRoomList == null)
            {
                return 0;
            }
            int count = _areneRoomList.Count;
            for (int i = 0; i < count; i++)
            { 
                if(_areneRoomList[i].ROOM_ID == roomID)
                {
                    // The linear scan returns the first match, and int.Parse throws if NOTE is not
                    // an integer string.
                    return int.Parse(_areneRoomList[i].NOTE);
                }
            }
            return 0;
        }
    }
}
