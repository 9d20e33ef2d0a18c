/*
 * Holds id, coin and tax as independent uints, and no tax is computed here.
 */
namespace FishStructs
{
    public class GiveCoinInfo
    {
        public uint id;
        public uint coin;
        public uint tax;
    }
}
