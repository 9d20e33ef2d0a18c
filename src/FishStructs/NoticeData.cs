/*
 * Notice made of a uint level with title, note and time strings.
 */
namespace FishStructs
{
    public class NoticeData
    {
        public uint level;
        public string title;
        public string note;
        public string time;
    }
}
