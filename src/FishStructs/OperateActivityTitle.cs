/*
 * Activity title with begin_time and end_time held as 32-bit uints.
 */
namespace FishStructs
{
    public class OperateActivityTitle
    {
        public uint acti_id;
        public string title;
        public uint begin_time;
        public uint end_time;
        
    }
}
