/*
 * Pairs an id with a flag, both uints defaulting to zero.
 */
namespace FishStructs
{
    public class SwitchData
    {
        public uint id;
        public uint flag;
    }
}
