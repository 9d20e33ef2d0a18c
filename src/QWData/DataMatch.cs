/*
 * Holds match state: room lists keyed by room type, the current room, rank data and the latest
 * enter-room and scene responses. addMatchList replaces a type's list and lookups search it.
 * onUpdate ticks each room's status at most once a second, enterGame clears the two responses and
 * onLogout empties the lists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


namespace QWData {
    public class DataMatch : DataModule<DataMatch> {
        public MatchRoomData curMatchRoomData {
            get;
            set;
        }

        public MatchRankData matchRankData {
            get;
            set;
        }

        public FishStructs.IntoGameRespone roomMsg {
            get;
            set;
        }

        public FishStructs.SceneRespone sceneMsg {
            get;
            set;
        }

        public override void init () {
            base.init ();
            matchRankData = new MatchRankData ();
        }

        /// <summary>
        /// Assigning by key replaces any earlier list for the type instead of merging; a stored
        /// null is later read as an empty list.
        /// </summary>
        public void addMatchList(MatchRoomType type, List<MatchRoomData> matchList) {
            matchListDict [type] = matchList;
        }

        /// <summary>
        /// Returns null when no room matches both roomId and scheduleId; with duplicate pairs the
        /// first match wins.
        /// </summary>
        public MatchRoomData getMatchRoomData(int roomId, int scheduleId, MatchRoomType type) {
            MatchRoomData res = null;
            
            List<MatchRoomData> matchRoomDataList = getMatchList (type);
            res =  matchRoomDataList.Find ((MatchRoomData item) => {                
                return item.roomId == roomId && item.scheduleId == scheduleId;
            });
            
            return res;
        }

        /// <summary>
        /// An unknown type or null entry yields a fresh empty list on each call, so items added to
        /// it are not stored.
        /// </summary>
        public List<MatchRoomData> getMatchList (MatchRoomType type) {
            if (matchListDict.ContainsKey (type) == true && matchListDict [type] != null) {
                return matchListDict [type];
            }

            return new List<MatchRoomData> ();
        }

        public override void enterGame () {
            base.enterGame ();
            roomMsg = null;
            
            sceneMsg = null;
        }

        private Dictionary<MatchRoomType, List<MatchRoomData>> matchListDict = new Dictionary<MatchRoomType, List<MatchRoomData>>();
        // 轮循
        DateTime lastTime;
        /// <summary>
        /// lastTime starts at the DateTime default, so the first call always runs; later calls less
        /// than one second apart return early.
        /// </summary>
        public void onUpdate () {
            
            if (DateTime.Now - lastTime < TimeSpan.FromSeconds (1)) {
                return;
            }
            lastTime = DateTime.Now;
            
            foreach (MatchRoomType key in matchListDict.Keys) {
                var list = matchListDict [key];
                if (list != null) {
                    list.ForEach ((item) => {
                        if (item != null && item.curStatus != null) {
                            item.curStatus.OnUpdate ();
                        }
                    });
                }
            }
        }
        
        public override void onLogout () {
            base.onLogout ();
            
            // Keys are only read here, and the dictionary is cleared after the loop.
            foreach (MatchRoomType key in matchListDict.Keys) {
                var list = matchListDict [key];
                if (list != null) {
                    list.ForEach ((item) => {
                        item = null;
                    });
                }
            }
            matchListDict.Clear ();
        }

    }
}
