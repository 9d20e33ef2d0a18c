/*
 * Task state in which complete_value is a string while remaining_time is a uint.
 */
namespace FishStructs
{
    public class TaskInfo
    {
        public uint task_id;
        public uint status;
        public string complete_value;
        public uint remaining_time;
    }
}
