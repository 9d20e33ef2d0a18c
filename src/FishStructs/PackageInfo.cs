/*
 * Holds itemId and itemTypeId as separate uints together with num, url and itemClass, while
 * reverse2–4 carry no meaning here.
 */
namespace FishStructs
{
    public class PackageInfo
    {
        public uint itemId;
        public uint itemTypeId;
        public uint num;
        public string url;
        public uint itemClass;
        public uint reverse2;
        public string reverse3;
        public string reverse4;
    }
}
