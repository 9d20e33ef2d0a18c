/*
 * Smaller shape than PackageInfo: item_id, item_typeid and num in snake case.
 */
namespace FishStructs
{
    public class PkgInfo
    {
        public uint item_id;
        public uint item_typeid;
        public uint num;
    }
}
