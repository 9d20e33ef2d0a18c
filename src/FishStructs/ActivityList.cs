/*
 * Plain field container for an activity entry; it carries no behaviour.
 */
namespace FishStructs
{
    public class ActivityList
    {
        public uint type;

        public uint type_id;

        public string title;

        public uint priority;
    }
}
