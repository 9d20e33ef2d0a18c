/*
 * Order record where status is a string, not a numeric code.
 */
namespace FishStructs
{
    public class OrderInfo
    {
        public string item_name;
        public string order_time;
        public string status;
        public uint order_id;
    }
}
