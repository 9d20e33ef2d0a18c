/*
 * Activity entry keyed by acti_id and data_id, whose complete_value and target_value are strings,
 * not numbers.
 */
namespace FishStructs
{
    public class OperateActivityData
    {
        public uint acti_id;
        public uint data_id;
        public string note;
        public uint type;
        public uint status;
        public string complete_value;
        public string target_value;
        public uint reward_id;
    }
}
