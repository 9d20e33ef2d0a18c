/*
 * Friend record in which f_type and today_gift are signed ints, unlike the uint f_uin.
 */
namespace FishStructs
{
    public class FriendInfo
    {
        public int f_type;
        public uint f_uin;
        public string f_name;
        public int today_gift;
        public string f_icon;
    }
}
