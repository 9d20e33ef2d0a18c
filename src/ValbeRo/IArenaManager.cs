/*
 * Arena contract that pairs rank and reward requests with their receive handlers, plus entering a
 * room by id.
 */
using FishStructs;
using QWData;
using LanvoVex;

namespace ValbeRo
{
    public interface IArenaManager
    {
        void ReqArenaRank(int roomId, ArenaRankType typ);
        void OnRecvArenaRank(ArenaRankResponeNew msg);

        void ReqGetArenaReward(int roomId);

        void OnRecvGetArenaReward(int rewardId);

        void ReqEnterGameRoom(int roomId);
    }
}
