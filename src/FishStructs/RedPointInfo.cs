/*
 * Red point entry made of type, id, status, clearFlag and a reserve string.
 */
namespace FishStructs
{
    public class RedPointInfo
    {
        public uint redPointType;
        public uint redPointId;
        public uint status;
        public uint clearFlag;
        public string reserve;
    }
}
