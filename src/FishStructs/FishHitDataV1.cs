/*
 * Replaces FishHitData's score with itemTypeId and num, and the two types are unrelated.
 */
namespace FishStructs
{
    public class FishHitDataV1
    {
        public uint fishid;
        public uint itemTypeId;
        public uint num;
    }
}
