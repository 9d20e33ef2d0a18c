/*
 * Match contract: query rooms by type, sign up by room and schedule id, join a game, and notify.
 */
using QWData;

namespace ValbeRo
{
    public interface IMatchManager
    {
        void queryMatchList(MatchRoomType type);

        void reqSignUp(int roomId, int sheduleId);

        void reqJoinGame(MatchRoomData data);

        void notify();
    }
}
