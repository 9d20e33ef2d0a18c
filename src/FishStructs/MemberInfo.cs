/*
 * Member record where time is an unsigned 64-bit value, unlike the 32-bit counters beside it.
 */
namespace FishStructs
{
    public class MemberInfo
    {
        public uint uin;
        public string img;
        public string name;
        public uint status;
        public uint activehistory;
        public uint activetoday;
        public uint vip;
        public ulong time;
    }
}
