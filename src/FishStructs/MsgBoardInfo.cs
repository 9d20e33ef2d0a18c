/*
 * Board entry whose publishTime is a 32-bit uint, unlike the 64-bit time in MessageInfo.
 */
namespace FishStructs
{
    public class MsgBoardInfo
    {
        public uint id;
        public uint uin;
        public string nick;
        public string face;
        public uint vip;
        public string content;
        public uint publishTime;
    }
}
