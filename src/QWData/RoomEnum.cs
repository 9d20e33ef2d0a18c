/*
 * Room level, room type and match status enums. ROOM_TYPE and RoomType both describe rooms but
 * have different members and numbering, so a value from one does not mean the same in the other.
 */
namespace QWData
{
    public enum NORMAL_ROOMLEVEL
    {
        NONE = 0,
        LOW = 1,
        MIDDLE = 2,
        HIGH= 3,
    }

    public enum ROOM_TYPE
    {
        None = -1,
        Normal = 0,
        Arena = 1,
    }

    public enum RoomType
    {
        Normal = 0,
        Master = 1,
        Match = 2,
        Vip = 3,
        Unknown = 4,
    }

    /// <summary>
    /// Statuses 0 to 10 run in sequence. FINISH and UN_SIGIN sit apart at 998 and 999.
    /// </summary>
    public enum MATCH_STATUS
    {
        NONE = -1,
        UN_OPEN = 0,
        SIGIN_BEGIN = 1,    //报名开始
        SIGIN_ING = 2,      //报名进行中
        SIGIN_END = 3,      //报名结束
        MATCH_READY = 4,    //比赛准备
        MATCH_BEGIN = 5,    //比赛开始
        MATCH_ING = 6,      //比赛进行中
        MATCH_END = 7,      //比赛结束
        REWARD_ING = 8,     //奖励中
        PEND_ING = 9,       //奖励领取完毕 等待关闭
        HAVE_SIGIN = 10,    //已经报名
        FINISH = 998,       //需要关闭
        UN_SIGIN = 999,     //未报名
    }
}
