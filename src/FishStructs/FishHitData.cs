/*
 * Pairs a fishid with a score as public uints, with no behavior.
 */
namespace FishStructs
{
    public class FishHitData
    {
        public uint fishid;
        public uint score;
    }
}
