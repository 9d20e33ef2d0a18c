/*
 * Pairs a user uin with a level, both uints defaulting to zero.
 */
namespace FishStructs
{
    public class LevelInfo
    {
        public uint uin;
        public uint level;
    }
}
