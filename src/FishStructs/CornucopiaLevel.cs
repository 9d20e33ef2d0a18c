/*
 * Plain pair of level and amount as public uints, defaulting to zero.
 */
namespace FishStructs
{
    public class CornucopiaLevel
    {
        public uint level;
        public uint amount;
    }
}
