/*
 * Nick and time strings with a uint itemId, with no behavior.
 */
namespace FishStructs
{
    public class OrderBroadcastInfo
    {
        public string nick;
        public string time;
        public uint itemId;
    }
}
