/*
 * Class with a lower-case name that pairs a uint type with a data string.
 */
namespace FishStructs
{
    public class broadcastInfo
    {
        public uint type;
        public string data;
    }
}
