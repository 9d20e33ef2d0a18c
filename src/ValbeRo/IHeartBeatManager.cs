/*
 * Heartbeat states from paused to error, plus a contract to pause and resume the heartbeat.
 */
namespace ValbeRo
{
    public enum HeartBeatStatus
    {
        Pause = 0,
        Nomarl = 1,
        Warn = 2,
        Error = 3,
    }
    
    public interface IHeartBeatManager
    {
        void resume();
        void pause();
    }
}
