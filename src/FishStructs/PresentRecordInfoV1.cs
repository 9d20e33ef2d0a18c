/*
 * Has PresentRecordInfo's fields plus itemTypeId and reserve1, declared independently.
 */
namespace FishStructs
{
    public class PresentRecordInfoV1
    {
        public uint uin;
        public string nick;
        public uint time;
        public int num;
        public uint itemTypeId;
        public string reserve1;
    }
}
