/*
 * Pairs an id with num as uints, defaulting to zero.
 */
namespace FishStructs
{
    public class PresentInfo
    {
        public uint id;
        public uint num;
    }
}
