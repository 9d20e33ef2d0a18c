/*
 * Record whose num is a signed int, so negative counts can be stored.
 */
namespace FishStructs
{
    public class PresentRecordInfo
    {
        public uint uin;
        public string nick;
        public uint time;
        public int num;
    }
}
