/*
 * A uint level with group and key strings and two reverse fields.
 */
namespace FishStructs
{
    public class UserGroupInfo
    {
        public uint level;
        public string group;
        public string key;
        public uint reverse1;
        public string reverse2;
    }
}
