/*
 * Pairs three Material ids with MtrNum counts by matching suffix, all uints defaulting to zero.
 */
namespace FishStructs
{
    public class CompoundInfo
    {
        public uint itemTypeId;
        public uint Material1;
        public uint MtrNum1;
        public uint Material2;
        public uint MtrNum2;
        public uint Material3;
        public uint MtrNum3;
    }
}
