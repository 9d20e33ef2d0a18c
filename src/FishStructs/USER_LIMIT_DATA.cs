/*
 * Pairs a limitId with status, plus a uint and a string reserve field.
 */
namespace FishStructs
{
    public class USER_LIMIT_DATA
    {
        public uint limitId;
        public uint status;
        public uint reserve1;
        public string reserve2;
    }
}
