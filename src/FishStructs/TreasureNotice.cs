/*
 * Notice with nIndex and nTime as uints and szAccount and szContent as strings.
 */
namespace FishStructs
{
    public class TreasureNotice
    {
        public uint nIndex;
        public uint nTime;
        public string szAccount;
        public string szContent;
    }
}
