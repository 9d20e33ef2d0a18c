/*
 * Holds a sender uin, a receiver uin, a 64-bit time and the text as public fields.
 */
namespace FishStructs
{
    public class MessageInfo
    {
        public uint uinFrom;
        public uint uinTo;
        public ulong time;
        public string msg;
    }
}
