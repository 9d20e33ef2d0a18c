/*
 * Three uints (type, value and point) held as public fields that default to zero.
 */
namespace FishStructs
{
    public class DictQuotaInfo
    {
        public uint type;
        public uint value;
        public uint point;
    }
}
