/*
 * Numeric ids of the leaderboards that can be requested. The values are sparse: 10, 21 and 30 to
 * 33.
 */
using FishStructs;
using UnityEngine;
using ValbeRo;
using LitJson;
using LanvoVex;

namespace QWData
{
    public enum MULTIPLE_RANK_TYPE
    {
        TYPE_GAIN_RANK = 10, //打渔赚钱
        TYPE_BARBETTE_RANK = 21, //炮台排行榜
        TYPE_GOLD_RANK = 30, //金币排行榜
        TYPE_TICKET_RANK = 31, //话费排行榜
        TYPE_LEVEL_RANK = 32, //等级排行榜
        TYPE_REWARD_RANK = 33, //13日话费背包排行榜
    }
}
