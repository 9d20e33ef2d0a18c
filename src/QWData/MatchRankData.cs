/*
 * Holds a match leaderboard: the player's own rank plus a list of entries, each built field by
 * field from a NewRankInfoVip record.
 */
using System.Collections.Generic;
using FishStructs;
using UnityEngine;

namespace QWData
{
    public class MatchRankData
    {
        public uint selfRank;
        public List<MatchRankItem> rankList = new List<MatchRankItem>();
    }

    public class MatchRankItem
    {
        public uint uin;
        public string nick;
        public int score;
        public int rank;
        public uint vip;
        /// <summary>
        /// The constructor does not set isSelf, isShowUp or des, so they stay false, false and null
        /// until assigned elsewhere.
        /// </summary>
        public bool isSelf;
        public bool isShowUp;
        public string des;

        public MatchRankItem(NewRankInfoVip info)
        {
            uin = info.uin;
            nick = info.nick;
            score = (int)info.score;
            rank = info.rank;
            vip = info.vip;
        }
    }
}
