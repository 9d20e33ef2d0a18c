/*
 * Session record in which clientIp is held as a single uint and create_time is a signed long.
 */
namespace FishStructs
{
    public class UserSyncInfo
    {
        public uint uin;
        public uint clientIp;
        public uint sessionId;
        public uint proxyId;
        public long create_time;
    }
}
