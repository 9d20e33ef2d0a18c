/*
 * Per-day entry pairing costType with cost, plus status, url and rechargeId.
 */
namespace FishStructs
{
    public class SevenDaysRechargeInfo
    {
        public uint day;
        public uint status;
        public uint costType;
        public uint cost;
        public string url;
        public uint rechargeId;
    }
}
