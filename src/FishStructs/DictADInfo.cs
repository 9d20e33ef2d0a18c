/*
 * Plain record of an icon string, a numeric action and a content string.
 */
namespace FishStructs
{
    public class DictADInfo
    {
        public string icon;
        public uint action;
        public string content;
    }
}
