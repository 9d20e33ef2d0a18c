/*
 * Requests a leaderboard by MULTIPLE_RANK_TYPE and receives its response.
 */
using FishStructs;
using QWData;

namespace ValbeRo
{
    public interface IMultipleRankManager
    {
        void ReqWealthRank(MULTIPLE_RANK_TYPE type);
        void OnRecvWealthRank(protoWealthRankResponse msg);
    }
 
    
}
